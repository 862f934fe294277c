/*
 * Reports a LIGHTS object that has CATLIT 1 or 16 when the objects returned by its Masters call
 * include any buoy (class name starting with BOY), LITVES, LITFLT or MORFAC with CATMOR 7. Every
 * matching master is attached to a single error; otherwise the method returns null.
 */
using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;

// ============================================================================
// A light with CATLIT 1 or 16 must not have a buoy, light vessel, light
// float or MORFAC with CATMOR 7 as master.
// ============================================================================
namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// Implementation of DirectionalLightSlaveChecked
    /// </summary>
    public class DirectionalLightSlaveCheckedAttribute : S57ObjectCheckedAttribute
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
            uint rcid = s57Object.FRID.RCID;

            // Check softCheck_LIGHTS_DirectionalLightSlave
            List<S57Object>? subordinateS57Objects = s57Object.Masters();
            // With no masters there is nothing to test, so there is no error. An empty list passes
            // on and simply produces an empty match list below.
            if (subordinateS57Objects is null)
            {
                return null;
            }
            else
            {
                S57Objects.LIGHTS lights = (S57Objects.LIGHTS)s57Object;
                // Without CATLIT the light has no category that could trigger the rule, so the
                // check does not apply.
                if (lights.CATLIT == null)
                {
                    return null;
                }
                else
                {
                    List<int> valuesCATLIT = new List<int>
                            {
                                1,
                                16
                            };

                    // One listed value is enough: CATLIT [1, 4] goes on to the master test, while
                    // [4, 5] falls through to null.
                    if (lights.CATLIT.Any(c => valuesCATLIT.Contains(c)))
                    {
                        // The as cast gives null for objects that are not MORFAC, so the CATMOR
                        // comparison is just false for them and does not throw. Example: masters
                        // BOYLAT, BCNLAT and a MORFAC with CATMOR 7 yield BOYLAT and the MORFAC.
                        List<S57Object> postsOrTowers = 
                            subordinateS57Objects
                            .Where(s => s.ClassName().StartsWith("BOY") ||
                                   s is S57Objects.LITVES || s is S57Objects.LITFLT
                                   || (s as S57Objects.MORFAC)?.CATMOR == 7
                                   ).ToList();

                        List<S57Object> errorObjectScr = new List<S57Object>();

                        foreach (S57Object obj in postsOrTowers)
                        {
                            errorObjectScr.Add(obj);
                        }

                        // All matching masters become related objects of the one error, not only
                        // the first.
                        if (errorObjectScr.Count > 0)
                        {
                            return new DirectionalLightSlave()
                            {
                                S57Object = s57Object,
                                RelatedObjects = errorObjectScr,
                            };
                        }
                    }
                }
            }
            return null;
        }
        #endregion
    }
}
