/*
 * Adds a DatasetCoordinateUnits error holding the DSPM record when DSPM/COUN is anything other
 * than LL.
 */
using S57Lib.S57DocumentError;

namespace S57Lib.S57DocumentAnalizer
{
    public class DatasetCoordinateUnits : DocumentAnalizer
    {
        public DatasetCoordinateUnits(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {
            // A dataset without a DSPM record is skipped, not reported.
            if (S57Tree.DSPM != null && S57Tree.DSPM.COUN != Object.COUN.LL)
            {
                S57Tree.Errors.Add(new S57DocumentError.DatasetCoordinateUnits() { DSPM = S57Tree.DSPM });
            }

            return true;
        }
    }
}
