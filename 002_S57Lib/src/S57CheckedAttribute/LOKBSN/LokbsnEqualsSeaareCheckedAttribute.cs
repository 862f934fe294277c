using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LOKBSN;
using NetTopologySuite.Geometries;

// ============================================================================
//
// A lock basin (LOKBSN) must not have exactly the same geometry as a
// sea area (SEAARE).
// ============================================================================

namespace S57Lib.S57CheckedAttribute.LOKBSN
{
    /// <summary>
    /// Implementation of LokbsnEqualsSeaareChecked
    /// </summary>
    public class LokbsnEqualsSeaareCheckedAttribute : S57ObjectCheckedAttribute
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
            // Check coreCheck_LOKBSN_LokbsnEqualsSeaare
            if (s57Object.FRID.Geometry?.IsValid ?? false)
              {
                  // Only sea areas with valid geometry are compared, because equality on an
                  // invalid geometry is not meaningful.
                  List<S57Object> seaareList = s57Object.FRID.S57Tree.S57Objects
                        .Where(s => s is S57Objects.SEAARE)
                        .Where(g => g.FRID.Geometry?.IsValid ?? false)
                        .ToList();

                   // Every matching sea area is collected, so one error can list several SEAARE
                   // objects with the same shape.
                   List<S57Object> overlappedS57Objects = new List<S57Object>();
                   foreach (S57Object sea in seaareList)
                     {
                        // Equals is topological equality: the same point set matches even when
                        // vertex order or start point differ.
                        if (s57Object.FRID.Geometry.Equals(sea.FRID.Geometry))
                        {
                            overlappedS57Objects.Add(sea);
                        }
                     }
                   if (overlappedS57Objects.Count > 0)
                   {
                    LokbsnEqualsSeaare error = new LokbsnEqualsSeaare
                    {
                        S57Object = s57Object,
                        RelatedObjects = overlappedS57Objects// the same Geometry
                    };
                    return error;
                   }
              }
    
            // An invalid or missing LOKBSN geometry is never reported by this rule.
            return null;
        }

        #endregion
    }
}
