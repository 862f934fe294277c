/*
 * Reports a submarine pipeline whose STATUS contains 4 while CATPIP is also present.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.PIPSOL;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.PIPSOL
{
    public class PipsolStatusCatpipCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var pipsol = (S57Lib.S57Objects.PIPSOL)s57Object;
            var tree = pipsol.Attributes;
            var status = pipsol.STATUS;
            // A null STATUS, or one without 4, passes regardless of CATPIP.
            if (status != null && status.Contains(4))
            {
                if (tree.Has(Attr.CATPIP))
                {
                    return new PipsolStatusCatpip { S57Object = s57Object };
                }
            }
            return null;
        }
    }

}
