/*
 * Flags an object that has a known HORACC value while HORCLR is either present with an unknown
 * value or absent altogether, as decided by the AttributeDictionary helpers HasKnown, HasUnknown
 * and Has.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class HoraccNoHorclrCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            S57Object.AttributeDictionary dict = s57Object.Attributes;

            if (dict.HasKnown(Attr.HORACC))
            {
                if (dict.HasUnknown(Attr.HORCLR) || !dict.Has(Attr.HORCLR))
                {
                    return new HoraccNoHorclr()
                    {
                        S57Object = s57Object
                    };
                }
            }

            return null;
        }
    }
}
