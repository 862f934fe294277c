/*
 * Reports a LIGHTS object that lacks LITCHR, using a RequiredField error with its own message and
 * title. A CATLIT list containing 6 or 7 exempts the light.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// Checks that there is a Light has sector light type specified.
    /// </summary>
    public class LITCHRRequiredAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            S57Objects.LIGHTS light = (S57Objects.LIGHTS)s57Object;

            // A null CATLIT gives no exemption, so such a light still goes on to the LITCHR test.
            if (light.CATLIT != null
                && light.CATLIT.Exists(c => c == 6 || c == 7))
            {
                return null;
            }

            if (!light.Attributes.Has(Attr.LITCHR))
            {
                return new RequiredField("LIGHTS", "LITCHR") { 
                    S57Object = light, 
                    SpecialXmlMessage = "Mandatory attribute LITCHR is missing from LIGHTS.",
                    SpecialTitle = "LightsMissingLitchr"
                };
            }

            return null;
        }
    }
}
