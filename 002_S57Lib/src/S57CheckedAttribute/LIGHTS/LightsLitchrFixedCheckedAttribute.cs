using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// Checks that a fixed Light has none of the SIGGRP, SIGPER and SIGSEQ attributes defined.
    /// </summary>
    public class LightsLitchrFixedCheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// LITCHR is compared as a nullable int, so a light without LITCHR is never treated as
        /// fixed.
        /// </summary>
        internal override Error Check(S57Object s57Object)
        {
            S57Objects.LIGHTS light = (S57Objects.LIGHTS)s57Object;

            if (light.LITCHR != (int)S57Enums.LITCHR.FixedLight /* Fixed light */)
            {
                return null;
            }

            var attr = light.Attributes;
            // Any one of SIGGRP, SIGPER or SIGSEQ being present on a fixed light is enough to
            // report it.
            if (!attr.Has(Attr.SIGGRP) && !attr.Has(Attr.SIGPER) && !attr.Has(Attr.SIGSEQ))
            {
                return null;
            }

            return new LightsLitchrFixed { S57Object = s57Object };
        }
    }
}
