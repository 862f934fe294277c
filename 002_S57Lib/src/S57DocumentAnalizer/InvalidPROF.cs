/*
 * Checks the DSID profile only for files whose extension is exactly .000, where the expected
 * profile is BASE. Any other extension, or a missing DSID, returns before the comparison, so
 * update files add nothing here.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    public class InvalidPROF : DocumentAnalizer
    {
        public InvalidPROF(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize()
        {
            if (S57Tree.DSID == null) 
                return true;

            if (S57Tree.fileInfo.Extension != ".000")
                return true;

            PROF profFile = S57Tree.fileInfo.Extension == ".000" ? PROF.BASE : PROF.UPDATE;
            if (S57Tree.DSID.PROF != profFile)
            {
                S57Tree.Errors.Add(new S57DocumentError.InvalidPROF() { DSID = S57Tree.DSID });
            }

            return true;
        }
    }
}
