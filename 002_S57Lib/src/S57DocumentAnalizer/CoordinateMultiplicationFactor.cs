/*
 * Reports the DSPM record when its COMF differs from 10000000, but only if DSPM exists and
 * DSID.INTU lies between 1 and 6 inclusive; otherwise nothing is checked, and true is always
 * returned.
 */
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    public class CoordinateMultiplicationFactor : DocumentAnalizer
    {
        public CoordinateMultiplicationFactor(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            if (S57Tree.DSPM is null)
            {
                return true;
            }

            if (S57Tree.DSID.INTU > 6 || S57Tree.DSID.INTU < 1)
            {
                return true;
            }
            
            if (S57Tree.DSPM.COMF != 10000000)
            {
                S57Tree.Errors.Add(new S57DocumentError.CoordinateMultiplicationFactor()
                {
                    DSPM = S57Tree.DSPM
                });
            }

            return true;
        }
    }
}
