/*
 * Reports a RequiredField error for ORIENT when a light's CATLIT list contains 1 or 16 and ORIENT
 * is absent. The error carries its own message and title.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// Checks that there is a Light has orientation field and directional- or moiré effect light type has been specified.
    /// </summary>
    public class ORIENTRequiredAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            S57Objects.LIGHTS light = (S57Objects.LIGHTS)s57Object;
            // A null CATLIT never triggers the requirement, so such a light always passes.
            if (light.CATLIT != null)
            {
                if (light.CATLIT.Exists(c => c == 1 || c == 16))
                {
                    if (!light.Attributes.Has(Attr.ORIENT))
                    {
                        return new RequiredField("LIGHTS", "ORIENT")
                        {
                            S57Object = light,
                            SpecialXmlMessage = "Mandatory attribute ORIENT is missing from directional or moiré effect LIGHTS.",
                            SpecialTitle = "LightsMissingOrient"
                        };
                    }
                }
            }

            return null;
        }
    }
}
