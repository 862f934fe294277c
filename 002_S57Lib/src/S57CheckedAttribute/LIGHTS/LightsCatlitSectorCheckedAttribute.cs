using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;
using S57Lib.Geomery;

// ============================================================================
//
// A light with CATLIT 1 or 16 whose sector (SECTR1 to SECTR2) spans
// 10 degrees or more is reported.
// ============================================================================

namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// Implementation of LightsCatlitSectorChecked
    /// </summary>
    public class LightsCatlitSectorCheckedAttribute : S57ObjectCheckedAttribute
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
            // Check coreCheck_LIGHTS_LightsCatlitSector
            if (s57Object.IsMeta())
            {    return null;    }  
            
            // Lights with missing or invalid geometry are skipped.
            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
            {
                return null;
            }    
            
            S57Objects.LIGHTS lights = (S57Objects.LIGHTS)s57Object;

            if (lights.CATLIT == null)
            {
                return null;
            }

            // Both sector limits must be present; a light without sectors is not checked.
            if (!lights.SECTR1.HasValue)
            {
                return null;
            }

            if (!lights.SECTR2.HasValue)
            {
                return null;
            }

            // Only CATLIT 1 or 16 matters here; other categories may have wide sectors.
            if (!lights.CATLIT.Contains(1) && !lights.CATLIT.Contains(16))
            {
                return null;
            }

            // Sectors narrower than 10 degrees pass; a span of exactly 10 is reported.
            if (Direction.RaznostAbs(lights.SECTR1.Value, lights.SECTR2.Value) < 10 )
            {
                return null;
            }

            return new LightsCatlitSector()
            {
                S57Object = s57Object // i.e. LIGHTS/CATLIT / SECTR1/SECTR2
            }; 
        }
        #endregion
    }
}
