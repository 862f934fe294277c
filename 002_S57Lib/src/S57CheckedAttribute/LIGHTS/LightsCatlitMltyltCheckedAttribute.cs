using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;

// ============================================================================
//
// Violation: MLTYLT must be greater than 1 if CATLIT contains 19 or 20.
//
// ============================================================================

namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// Implementation of LightsCatlitMltyltChecked
    /// </summary>
    public class LightsCatlitMltyltCheckedAttribute : S57ObjectCheckedAttribute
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

            S57Objects.LIGHTS lights = (S57Objects.LIGHTS)s57Object;

            // An unknown CATLIT skips the rule, and this guard also keeps the next line from
            // running on a null list.
            if (!lights.Attributes.HasKnown(Attr.CATLIT))
            {
                return null;
            }

            List<int> valuesCATLIT = new List<int>
                                        {
                                            19,
                                            20,
                                        };

            // Either 19 or 20 in a multi-valued CATLIT triggers the check.
            if (!lights.CATLIT.Any(c => valuesCATLIT.Contains(c)))
            {
                return null;
            }

            // A null MLTYLT compares false, so a missing MLTYLT is reported along with values of 0
            // or 1.
            if (lights.MLTYLT > 1)
            {
                return null;
            }

            return new LightsCatlitMltylt()
            { 
                S57Object = s57Object // i.e. LIGHTS/CATLIT / MLTYLT
            };
        }
        #endregion
    }
}
