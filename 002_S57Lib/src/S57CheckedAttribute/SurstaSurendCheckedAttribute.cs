/*
 * Reports an ISur object whose survey start date SURSTA falls after its end date SUREND. Both
 * attributes must hold known values. Order is decided by IBaseDate.Compare, and equal dates pass
 * because only a positive result is an error.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

namespace S57Lib.S57CheckedAttribute
{
    public class SurstaSurendCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object is not ISur surObject)
            {
                return null;
            }

            var attrs = s57Object.Attributes;
            if (attrs.HasKnown(Attr.SUREND) == false || attrs.HasKnown(Attr.SURSTA) == false)
            {
                return null;
            }

            if (IBaseDate.Compare(surObject.SURSTA, surObject.SUREND) <= 0)
            {
                return null;
            }

            return new SurstaSurend()
            {
                S57Object = s57Object,
            };
        }
    }
}
