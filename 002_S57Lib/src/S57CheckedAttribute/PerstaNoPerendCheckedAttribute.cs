/*
 * Flags an IPer object whose PERSTA is set while PEREND is null, the reverse of the PerendNoPersta
 * check. Non-IPer objects, and objects with both values or neither, give null.
 */
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class PerstaNoPerendCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {
            if (s57Object is IPer)
            {
                var t = (IPer)s57Object;
                if (t.PERSTA != null && t.PEREND == null)
                {
                    return new PerstaNoPerend() { S57Object = s57Object };
                }
            }
            return null;
        }
    }
}
