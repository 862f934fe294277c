using S57Lib.Errors;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// Checks that if a LIGHT is fixed/occulting/isophase light group shall contain a single character within brackets.
    /// If a LIGHT is quick/very quick/ultra quick light then the group shall not contain any parenthesized group (empty parentheses shall be used for this light).
    /// 
    /// LITCHR on:
    /// 1 = this check is done in another method
    /// 6 = (1), see standard page 253, bullet 3
    /// 7 = (1), see standard page 253, bullet 3
    /// 9 = (), see standards page 253, last sentence in first paragraph
    /// 10 = (), see standards page 253, last sentence in first paragraph
    /// 11 = (), see standards page 253, last sentence in first paragraph
    /// 28 = (), not mentioned explicitly in standard, but reasonable to demand this
    /// all other lights, do not check siggrp
    /// </summary>
    public class LightsLitchrSiggrpCheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Both LITCHR and SIGGRP must be present. A missing SIGGRP is left to
        /// SIGGRPRequiredAttribute.
        /// </summary>
        internal override Error Check(S57Object s57Object)
        {
            S57Objects.LIGHTS light = (S57Objects.LIGHTS)s57Object;
            if (light.LITCHR == null)
            {
                return null;
            }
            if (light.SIGGRP == null)
            {
                return null;
            }

            // The error carries the expected SIGGRP, for example "(1)" for LITCHR 6, so the
            // message can show what was wanted.
            switch (light.LITCHR.Value)
            {
                case 6:
                case 7:
                    // The comparison is an exact ordinal match, so "( 1)" or "(01)" is reported.
                    if (light.SIGGRP != "(1)")
                    {
                        return new LightsLitchrSiggrp { S57Object = s57Object, SIGGRP = "(1)", LITCHR = light.LITCHR.Value };
                    }
                    break;
                case 9:
                case 10:
                case 11:
                case 28:
                    if (light.SIGGRP != "()")
                    {
                        return new LightsLitchrSiggrp { S57Object = s57Object, SIGGRP = "()", LITCHR = light.LITCHR.Value };
                    }
                    break;
                // Any other LITCHR value passes whatever its SIGGRP.
                default: break;
            }
            return null;
        }
    }
}
