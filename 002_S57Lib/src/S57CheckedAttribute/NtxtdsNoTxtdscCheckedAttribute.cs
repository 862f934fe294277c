/*
 * Uses reflection to find objects whose class has public NTXTDS and TXTDSC properties. It flags
 * those where NTXTDS holds a value while TXTDSC is null. Classes lacking either property are never
 * reported, and only null-ness is compared, not content.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class NtxtdsNoTxtdscCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            System.Reflection.PropertyInfo ntxtdsInfo = s57Object.GetType().GetProperty("NTXTDS");
            System.Reflection.PropertyInfo txtdscInfo = s57Object.GetType().GetProperty("TXTDSC");

            if (ntxtdsInfo != null && txtdscInfo != null)
            {
                object ntxtds = ntxtdsInfo.GetValue(s57Object);
                object txtdsc = txtdscInfo.GetValue(s57Object);

                if (ntxtds != null && txtdsc == null)
                {
                    return new NtxtdsNoTxtdsc()
                    {
                        S57Object = s57Object
                    };
                }
            }

            return null;
        }
    }
}
