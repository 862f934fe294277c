/*
 * Adds a DatasetDepthUnits error holding the DSPM record when DSPM/DUNI differs from 1.
 */
using S57Lib.S57DocumentError;

namespace S57Lib.S57DocumentAnalizer
{
    public class DatasetDepthUnits : DocumentAnalizer
    {
        public DatasetDepthUnits(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {
            // A missing DSPM record skips the check rather than raising an error.
            if (S57Tree.DSPM != null && S57Tree.DSPM.DUNI != 1)
            {
                S57Tree.Errors.Add(new S57DocumentError.DatasetDepthUnits() { DSPM = S57Tree.DSPM });
            }

            return true;
        }
    }
}
