/*
 * Flags an IPer object that has a PEREND value but no PERSTA by returning a PerendNoPersta error.
 * Objects that do not implement IPer, or whose PEREND is null, give null.
 */
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class PerendNoPerstaCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {
            if (s57Object is IPer)
            {
                var t = (IPer)s57Object;
                if (t.PEREND != null && t.PERSTA == null)
                {
                    return new S57ObjectError.PerendNoPersta() { S57Object = s57Object };
                }
            }
            return null;
        }
    }
}
