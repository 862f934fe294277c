/*
 * Reports an LNDRGN that does not touch land. Contact with the tree's combined LndareGeometry is
 * tested first. Only when that geometry is missing, invalid or disjoint from the region are point
 * and line LNDAREs checked one by one, and intersecting any of them clears the region.
 */
using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LNDRGN;
using S57Lib.Object.Feature;
using NetTopologySuite.Geometries;

// ============================================================================
//
//  "An LNDRGN object must touch the land area (LNDARE)."
//
// ============================================================================
namespace S57Lib.S57CheckedAttribute.LNDRGN
{
    /// <summary>
    /// Implementation of LndrgnNoLndareChecked
    /// </summary>
    public class LndrgnNoLndareCheckedAttribute : S57ObjectCheckedAttribute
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
            // Check softCheck_LNDRGN_LndrgnNoLndare
            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
            {
                return null;
            }
            
            if (!(s57Object.FRID.S57Tree.LndareGeometry?.IsValid ?? false) ||
                s57Object.FRID.Geometry.Disjoint(s57Object.FRID.S57Tree.LndareGeometry))
            {
                // Area LNDAREs are not scanned here, so contact with an area can only count
                // through LndareGeometry above.
                foreach (S57Objects.LNDARE lndare in s57Object.FRID.S57Tree.S57Objects.OfType<S57Objects.LNDARE>()
                                                .Where(s => (s.FRID.PRIM == PRIM.P ||
                                                       s.FRID.PRIM == PRIM.L))
                                                .Where(s => s.FRID.Geometry?.IsValid ?? false)
                                                    )
                {
                    // Intersects is true for any shared point, including mere touching, so a
                    // region that ends on a single coastline point counts as touching land.
                    if (s57Object.FRID.Geometry.Intersects(lndare.FRID.Geometry))
                        return null;
                }
                    
                // Reached when no point or line LNDARE intersects the region either.
                return new LndrgnNoLndare
                {
                    FRID = s57Object.FRID
                };
            }
            return null;
        }

        #endregion
    }
}
