/*
 * Flags an object whose NINFOM has a known value while INFORM is either present with an unknown
 * value or not present at all, using the AttributeDictionary helpers HasKnown, HasUnknown and Has.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class NinfomNoInformCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            S57Object.AttributeDictionary dict = s57Object.Attributes;

            if (dict.HasKnown(Attr.NINFOM))
            {
                if (dict.HasUnknown(Attr.INFORM) || !dict.Has(Attr.INFORM))
                {
                    return new NinfomNoInform()
                    {
                        S57Object = s57Object
                    };
                }
            }

            return null;
        }
    }
}
