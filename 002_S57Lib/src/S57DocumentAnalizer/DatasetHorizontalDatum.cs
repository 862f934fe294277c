/*
 * Adds a DatasetHorizontalDatum error holding the DSPM record when DSPM/HDAT differs from 2.
 */
using S57Lib.S57DocumentError;

namespace S57Lib.S57DocumentAnalizer
{
    public class DatasetHorizontalDatum : DocumentAnalizer
    {
        public DatasetHorizontalDatum(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {
            // A missing DSPM record skips the check rather than raising an error.
            if (S57Tree.DSPM != null && S57Tree.DSPM.HDAT != 2)
            {
                S57Tree.Errors.Add(new S57DocumentError.DatasetHorizontalDatum() { DSPM = S57Tree.DSPM });
            }

            return true;
        }
    }
}
