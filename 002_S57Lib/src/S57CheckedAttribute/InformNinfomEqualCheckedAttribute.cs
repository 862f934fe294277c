/*
 * Flags objects implementing IInfo whose INFORM and NINFOM are both non-null and equal under ==;
 * any other object, or one with either field null, yields no error.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class InformNinfomEqualCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (!(s57Object is IInfo iInfo))
            {
                return null;
            }

            if (iInfo.INFORM != null && iInfo.NINFOM != null && iInfo.INFORM == iInfo.NINFOM)
            {
                return new InformNinfomEqual
                {
                    S57Object = s57Object
                };
            }
            return null;
        }
    }
}
