using S57Lib.Errors;
using S57Lib.S57ObjectError.SECTR;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.SECTR
{
    /// <summary>
    /// Checks 47a and 47b on a light: one sector limit given requires the other.
    /// </summary>
    public class SECTRRequiredAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object is not ISectr sectr) return null;
            return Missing(sectr, s57Object);
        }

        /// <summary>
        /// SECTR2 error when only SECTR1 is set, SECTR1 error when only SECTR2 is set, else null.
        /// </summary>
        internal static Error Missing(ISectr sectr, S57Object s57Object)
        {
            if (sectr.SECTR1 != null && sectr.SECTR2 == null)
                return new SECTR2 { S57Object = s57Object };
            if (sectr.SECTR2 != null && sectr.SECTR1 == null)
                return new SECTR1 { S57Object = s57Object };
            return null;
        }
    }
}
