/*
 * Reports an InvalidAALL error, carrying DSSI and DSID, when the DSSI's AALL is anything other
 * than 0 or 1; a tree without DSSI is not checked.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentAnalizer
{
    public class InvalidAALL : DocumentAnalizer
    {
        public InvalidAALL(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize()
        {
            if (S57Tree.DSSI == null)
                return true;

            if (S57Tree.DSSI.AALL == 0 || S57Tree.DSSI.AALL == 1)
                return true;// OK

            S57Tree.Errors.Add(new S57DocumentError.InvalidAALL() { DSSI = S57Tree.DSSI, DSID = S57Tree.DSID });

            return true;
        }
    }
}
