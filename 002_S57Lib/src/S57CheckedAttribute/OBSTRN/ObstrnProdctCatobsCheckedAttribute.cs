/*
 * Reports an OBSTRN that has a PRODCT attribute while CATOBS is neither 2 nor 3. A missing CATOBS
 * is also reported, and without PRODCT the check passes.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.OBSTRN;

namespace S57Lib.S57CheckedAttribute.OBSTRN
{
    public class ObstrnProdctCatobsCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            S57Objects.OBSTRN obstrn = (S57Objects.OBSTRN)s57Object;
            if (!obstrn.Attributes.Has(Attr.PRODCT))
                return null;
            if (obstrn.CATOBS == 2 || obstrn.CATOBS == 3)
                return null;
            return new ObstrnProdctCatobs
            {
                S57Object = s57Object
            };
        }
    }
}
