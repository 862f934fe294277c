/*
 * Flags an object with a known SORIND whose SORDAT is absent or present with an unknown value. A
 * known SORDAT passes, and an object without a known SORIND is not checked.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class SorindNoSordatCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var attributes = s57Object.Attributes;
            if (attributes.HasKnown(S57Attribute.Attr.SORIND)) 
            {
                if (attributes.HasUnknown(S57Attribute.Attr.SORDAT) || !attributes.Has(S57Attribute.Attr.SORDAT))
                {
                    return new SorindNoSordat(){S57Object = s57Object};
                }
            }
            return null;
        }
    }
}
