using System.Collections.Generic;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError.SLOGRD;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.SLOGRD
{
    /// <summary>
    /// Check 1797 (SLOGRD row): an area SLOGRD whose CATSLO value is one an ECDIS does not draw.
    /// </summary>
    public class SlogrdCatsloDoesNotDisplayCheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// CATSLO values of area SLOGRD listed by the S-58 1797 table. The table is not in the code
        /// and its values are not known for sure, so none is listed yet.
        /// </summary>
        internal static readonly HashSet<int> NotDisplayedCatslo = new HashSet<int>();

        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.PRIM != PRIM.A) return null;
            var slogrd = (S57Objects.SLOGRD)s57Object;
            if (slogrd.CATSLO == null || !NotDisplayedCatslo.Contains(slogrd.CATSLO.Value)) return null;
            return new SlogrdCatsloDoesNotDisplay { S57Object = slogrd };
        }
    }
}
