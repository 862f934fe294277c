/*
 * Accepts an obstruction only when its VALSOU, WATLEV, QUASOU, TECSOU, SOUACC and HEIGHT values
 * match one of seven allowed combinations, and otherwise reports an ObstrnAttributeCombination
 * error naming the object. Each if block is one allowed combination and returns null, which means
 * no error. Because every block returns the same result, their order does not change the outcome.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError.OBSTRN;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.OBSTRN
{
    public class ObstrnAttributeCombination : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var obstrn = (S57Lib.S57Objects.OBSTRN)s57Object;
            // Unknown sounding: WATLEV 3 to 5, or an unknown WATLEV, is accepted when QUASOU is
            // null or has 2 and nothing else is set.
            if (!obstrn.VALSOU.HasValue  && obstrn.ValsouUnknown() &&
                ((obstrn.WATLEV == 3 || obstrn.WATLEV == 4 || obstrn.WATLEV == 5) || obstrn.WatlewUnknown())
                && (obstrn.QUASOU == null || obstrn.QUASOU.Contains(2))
                && (obstrn.TECSOU == null)
                && (!obstrn.SOUACC.HasValue)
                && (!obstrn.HEIGHT.HasValue))
            {
                return null;
            }

            // Covers an unknown sounding with WATLEV 1 or 2. Unlike the first block, QUASOU must
            // be absent here and HEIGHT may be set.
            if (!obstrn.VALSOU.HasValue && obstrn.ValsouUnknown() &&
                (obstrn.WATLEV == 1 || obstrn.WATLEV == 2)
                && (obstrn.QUASOU == null)
                && (obstrn.TECSOU == null)
                && (!obstrn.SOUACC.HasValue))
            {
                return null;
            }

            // Covers an unknown sounding with WATLEV 7, where all four of QUASOU, TECSOU, SOUACC
            // and HEIGHT must be absent.
            if (!obstrn.VALSOU.HasValue && obstrn.ValsouUnknown() &&
                (obstrn.WATLEV == 7)
                && (obstrn.QUASOU == null)
                && (obstrn.TECSOU == null)
                && (!obstrn.SOUACC.HasValue)
                && (!obstrn.HEIGHT.HasValue))
            {
                return null;
            }

            // From here on VALSOU is compared as a nullable double, and a null VALSOU makes every
            // comparison false. Only the three blocks above can accept an object without a
            // sounding. Example: VALSOU -1.2, WATLEV 4, QUASOU {6} and no HEIGHT are accepted
            // here.
            if (obstrn.VALSOU < 0.0 && (obstrn!=null && obstrn.WATLEV == 4)
                                    && (obstrn.QUASOU == null || obstrn.QUASOU.Exists(x => (x == 1 || x == 3 || x == 4 || x == 6 || x == 8 || x == 9)))
                                    && (!obstrn.HEIGHT.HasValue))
            {
                return null;
            }

            // Covers the same negative sounding at WATLEV 4 when QUASOU contains 7, which also
            // forbids TECSOU and SOUACC.
            if (obstrn.VALSOU < 0.0 && (obstrn != null && obstrn.WATLEV == 4)
                                    && (obstrn.QUASOU != null && obstrn.QUASOU.Contains(7)) 
                                    && (obstrn.TECSOU == null)
                                    && (!obstrn.SOUACC.HasValue)
                                    && (!obstrn.HEIGHT.HasValue))
            {
                return null;
            }

            // Covers a sounding of exactly 0.0 at WATLEV 5, with the same QUASOU values as the
            // negative case.
            if (obstrn.VALSOU == 0.0 && (obstrn != null && obstrn.WATLEV == 5)
                                     && (obstrn.QUASOU == null || obstrn.QUASOU.Exists(x => (x == 1 || x == 3 || x == 4 || x == 6 || x == 8 || x == 9)))
                                     && (!obstrn.HEIGHT.HasValue))
            {
                return null;
            }

            // Covers a positive sounding at WATLEV 3, first with the general QUASOU values and
            // then, in the next block, with 7.
            if (obstrn.VALSOU > 0.0 && (obstrn != null && obstrn.WATLEV == 3)
                                     && (obstrn.QUASOU == null || obstrn.QUASOU.Exists(x => (x == 1 || x == 3 || x == 4 || x == 6 || x == 8 || x == 9)))
                                     && (!obstrn.HEIGHT.HasValue))
            {
                return null;
            }

            if (obstrn.VALSOU > 0.0 && (obstrn != null && obstrn.WATLEV == 3)
                                     && (obstrn.QUASOU != null && obstrn.QUASOU.Contains(7))
                                     && (obstrn.TECSOU == null)
                                     && (!obstrn.SOUACC.HasValue)
                                     && (!obstrn.HEIGHT.HasValue))
            {
                return null;
            }
            // Reached only when no combination matched, for example WATLEV 2 together with a
            // negative VALSOU.
            return new S57Lib.S57ObjectError.OBSTRN.ObstrnAttributeCombination { S57Object = s57Object };
        }
    }
}
