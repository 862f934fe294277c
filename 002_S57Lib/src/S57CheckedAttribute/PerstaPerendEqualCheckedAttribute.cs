/*
 * Returns a PerstaPerendEqual error when PERSTA and PEREND both have known values and those values
 * are equal. If either value is missing or unknown, the result is null.
 */
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class PerstaPerendEqualCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {
            var attrb = s57Object.Attributes;

            if (!attrb.HasKnown(Attr.PERSTA)) return null;
            if (!attrb.HasKnown(Attr.PEREND)) return null;

            if (attrb[Attr.PERSTA] != attrb[Attr.PEREND]) return null;

            return new PerstaPerendEqual() { S57Object = s57Object };
        }
    }
}
