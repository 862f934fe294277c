/*
 * Reports an object whose TXTDSC and NTXTDS attributes both hold known values that compare equal.
 * If either attribute is missing or unknown, or the values differ, the object passes.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

namespace S57Lib.S57CheckedAttribute
{
    public class TxtdscNtxtdsEqualCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var attrs = s57Object.Attributes;
            if (!attrs.HasKnown(Attr.TXTDSC))
            {
                return null;
            }

            if (!attrs.HasKnown(Attr.NTXTDS))
            {
                return null;
            }

            if (attrs[Attr.TXTDSC] != attrs[Attr.NTXTDS])
            {
                return null;
            }

            return new TxtdscNtxtdsEqual()
            {
                S57Object = s57Object
            };
        }
    }
}
