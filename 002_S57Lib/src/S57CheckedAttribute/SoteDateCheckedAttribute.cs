/*
 * Reports a SoteDate error for an object that IsGroup1 accepts and that carries a known DATSTA,
 * DATEND, PERSTA or PEREND value. The error lists the names found.
 */
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class SoteDateCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {
            if (!s57Object.IsGroup1())
                return null;

            //Is Group 1, ie SOTE
            var list = new List<S57Lib.S57Attribute.Attr>() { S57Lib.S57Attribute.Attr.DATSTA, S57Lib.S57Attribute.Attr.DATEND, S57Lib.S57Attribute.Attr.PERSTA, S57Lib.S57Attribute.Attr.PEREND };
            var present = list.Where(p => s57Object.Attributes.HasKnown(p));
            var k = present.Count();
            if (k == 0)
                return null;

            // Names are joined in list order with a final "and": DATSTA and PEREND give "DATSTA
            // and PEREND", and three give "DATSTA, DATEND and PEREND".
            var s = present.Last().ToString();
            if (k > 1) s = String.Join(", ", present.SkipLast(1)) + " and " + s;

            return new SoteDate() { S57Object = s57Object, AttributeNames = s };
        }
    }
}
