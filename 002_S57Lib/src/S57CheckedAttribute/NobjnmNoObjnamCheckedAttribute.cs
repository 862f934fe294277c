/*
 * Flags an object whose NOBJNM has a known value while OBJNAM is either present with an unknown
 * value or not present at all, using the AttributeDictionary helpers HasKnown, HasUnknown and Has.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class NobjnmNoObjnamCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            S57Object.AttributeDictionary dict = s57Object.Attributes;

            if (dict.HasKnown(Attr.NOBJNM))
            {
                if (dict.HasUnknown(Attr.OBJNAM) || !dict.Has(Attr.OBJNAM))
                {
                    return new NobjnmNoObjnam()
                    {
                        S57Object = s57Object
                    };
                }
            }

            return null;
        }
    }
}
