/*
 * Adds an InvalidDSTR error, carrying DSSI and DSID, when the DSSI's data structure is anything
 * but CN; without a DSSI nothing is checked.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentAnalizer
{
    public class InvalidDSTR : DocumentAnalizer
    {
        public InvalidDSTR(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize()
        {
            if (S57Tree.DSSI == null)
                return true;

            if (S57Tree.DSSI.DSTR != Object.DSTR.CN)
            {
                S57Tree.Errors.Add(new S57DocumentError.InvalidDSTR() { DSSI = S57Tree.DSSI, DSID = S57Tree.DSID });
            }
            return true;
        }
    }
}
