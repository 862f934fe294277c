/*
 * Adds an InvalidNALL error with DSSI and DSID when the DSSI's NALL is not 0, 1 or 2; a tree
 * without DSSI passes unchecked.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentAnalizer
{
    public class InvalidNALL : DocumentAnalizer
    {
        public InvalidNALL(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize()
        {
            if (S57Tree.DSSI == null)
                return true;

            if(S57Tree.DSSI.NALL == 0 || S57Tree.DSSI.NALL == 1 || S57Tree.DSSI.NALL == 2)
                return true;// OK

            S57Tree.Errors.Add(new S57DocumentError.InvalidNALL() { DSSI = S57Tree.DSSI, DSID = S57Tree.DSID });

            return true;
        }
    }
}
