/*
 * Requires SIGPER on lights that are not fixed, after two filters that skip lights with too little
 * information. The steps are the same as in SIGGRPRequiredAttribute.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Enums;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// <para>Checks that there is SIGPER field in non-fixed lights.</para>
    /// <para><see href="https://registry.iala-aism.org/#/concept/A-854/br2/1.8.0">Standard 5.8.43.4</see>.</para>
    /// </summary>
    public class SIGPERRequiredAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            S57Objects.LIGHTS light = (S57Objects.LIGHTS)s57Object;
            // A light with none of LITCHR, CATLIT, EXCLIT or INFORM set is not checked at all.
            if ( 
                light.LITCHR == null
                && light.CATLIT == null
                && light.EXCLIT == null
                && light.INFORM == null
            )
            {
                return null;
            }
            // A light with a CATLIT but no LITCHR is skipped unless it is a moiré pattern light.
            if (light.CATLIT != null && !light.CATLIT.Contains((int)CATLIT.MoirePatternLight) && light.LITCHR == null)
            {
                return null;
            }
            // A null LITCHR also counts as not fixed. For example, a moiré pattern light without
            // LITCHR reaches this test and is reported if IsNull says SIGPER is missing.
            if (light.LITCHR != (int)S57Enums.LITCHR.FixedLight /* light */)
            {
                if (light.IsNull("SIGPER"))
                {
                    return new RequiredField("LIGHTS", "SIGPER")
                    {
                        SpecialXmlMessage = "Mandatory attribute SIGPER is missing from non-fixed LIGHTS.",
                        S57Object = light,
                        SpecialTitle = "LightsMissingSigper"
                    };
                }
            }
            return null;
        }
    }
}
