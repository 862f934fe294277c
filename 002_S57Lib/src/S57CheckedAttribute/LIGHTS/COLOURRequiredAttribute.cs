using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

// ============================================================================
//
//  COLOUR is mandatory for LIGHTS, except where CATLIT contains 6 or 7.
//
// ============================================================================
namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// Implementation of COLOURRequired
    /// </summary>
    public class COLOURRequiredAttribute : S57ObjectCheckedAttribute
    {
        #region Methods

        /// <summary>
        /// Override of Check
        /// </summary>
        /// <param name="s57Object">The s57Object to check</param>
        /// <returns>An Error instance if an error was detected; otherwise 
        /// null</returns>
        internal override Error? Check(S57Object s57Object)
        {
            // The cast assumes the rule is bound to LIGHTS only.
            S57Objects.LIGHTS lights = (S57Objects.LIGHTS)s57Object;
            // Check coreCheck_LIGHTS_COLOURRequired
            if (lights.CATLIT == null ||
                 !(lights.CATLIT.Exists(c => c == 6 || 
                                     c == 7)))
            {
                // Presence alone satisfies the rule; an unknown COLOUR is not reported.
                if (!lights.Attributes.Has(Attr.COLOUR))
                 {
                    return new RequiredField("LIGHTS", "COLOUR")
                    {
                        S57Object = lights,
                        SpecialXmlMessage = "Mandatory attribute COLOUR is missing from LIGHTS.",
                        SpecialTitle = "LightsMissingColour"
                    };
                }
            }
            // Lights whose CATLIT contains 6 or 7 never need COLOUR under this rule.
            return null;
        }
        #endregion
    }
}
