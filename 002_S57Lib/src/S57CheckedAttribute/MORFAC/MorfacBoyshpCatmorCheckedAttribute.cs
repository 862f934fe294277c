/*
 * Reports a MORFAC feature that encodes BOYSHP unless its CATMOR equals 7. A feature without
 * BOYSHP is never reported.
 */
using S57Lib.S57ObjectError.MORFAC;
using S57Lib.S57Objects;
using S57Lib.S57Attribute;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute.MORFAC;

public class MorfacBoyshpCatmorCheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Error Check(S57Object s57Object)
    {
        var morfac = (S57Objects.MORFAC)s57Object;

        var attrbutes = morfac.Attributes;

        if (!attrbutes.Has(Attr.BOYSHP))
            return null;

        // A CATMOR that is absent, or any value other than 7, leads to the error.
        if (attrbutes.Has(Attr.CATMOR))
        {
            if (morfac.CATMOR == 7)
                return null;
        }

        return new MorfacBoyshpCatmor
        {
            S57Object = s57Object
        };
    }
}
