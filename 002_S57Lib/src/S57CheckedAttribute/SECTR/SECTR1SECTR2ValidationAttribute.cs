using S57Lib.Errors;
using S57Lib.S57ObjectError.SECTR;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.SECTR
{
    /// <summary>
    /// Check 47 on LIGHTS and RTPBCN: both sector limits equal (47c, 0 and 360 count as equal),
    /// or, on a class without SECTRRequired, one limit missing (47a, 47b).
    /// </summary>
    public class SECTR1SECTR2ValidationAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object is not ISectr sectr) return null;
            // LIGHTS reports a missing limit through SECTRRequired, so it is not reported twice.
            if (!s57Object.GetType().IsDefined(typeof(SECTRRequiredAttribute), true))
            {
                var missing = SECTRRequiredAttribute.Missing(sectr, s57Object);
                if (missing != null) return missing;
            }
            if (sectr.NoDiff())
                return new Sectr1Sectr2Equal { S57Object = s57Object };
            return null;
        }
    }
}
