/*
 * Reports a point PRDARE that has no CATPRA attribute.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.PRDARE;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.PRDARE
{
    public class PrdareCatpraDoesNotDisplayCheckedAttribute : S57ObjectCheckedAttribute
    {

        internal override Error Check(S57Object s57Object)
        {
            if (!(s57Object.FRID.Geometry?.IsValid ?? false)) return null;
            // Area and line PRDAREs pass, as do objects whose geometry is invalid.
            if (s57Object.FRID.PRIM != PRIM.P) return null;
            var prdare = (S57Lib.S57Objects.PRDARE) s57Object;
            // CATPRA present in any form means the point passes.
            if (!prdare.Attributes.Has(Attr.CATPRA))
            {
                return new PrdareCatpraDoesNotDisplay {S57Object = s57Object};
            }
            return null;
        }
    }
}
