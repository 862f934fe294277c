/*
 * Accepts a point LNDELV that is covered by any valid LNDARE geometry, or failing that by any
 * valid WRECKS geometry with WATLEV 1 or 2. Any other point LNDELV gets an error naming it. Other
 * classes, non-point LNDELVs and points with invalid geometry yield null.
 */
using S57Lib.S57CheckedAttribute;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LNDELV;
using S57Lib.Object.Feature;
using NetTopologySuite.Geometries;

// ============================================================================
//
//  A point height (LNDELV) must lie within an LNDARE
//  or within a wreck with WATLEV 1 or 2.
//
// ============================================================================
namespace S57Lib.S57CheckedAttribute.LNDELV
{
    
    
    /// <summary>
    /// Implementation of LndelvPointNoLndareWreckChecked
    /// </summary>
    public class LndelvPointNoLndareWreckCheckedAttribute : S57ObjectCheckedAttribute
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
            if (s57Object is S57Objects.LNDELV)
            {
                if (s57Object.FRID.PRIM != PRIM.P)
                {   return null;    }

                if (s57Object.FRID.Geometry?.IsValid ?? false)
                {
                    // LNDAREs of every primitive count here: a point lying on a line LNDARE, or
                    // equal to a point LNDARE, is covered by it.
                    List<Geometry>? larGeoms = s57Object.FRID.S57Tree.S57Objects
                        .Where(s => s is S57Objects.LNDARE)
                        .Select(s => s.FRID.Geometry)
                        .Where(g => (g?.IsValid ?? false))
                        .ToList();
                    if (larGeoms != null)
                        foreach (Geometry larGeom in larGeoms)
                        {
                            // Returning at the first covering land object skips the wreck scan
                            // entirely.
                            if (s57Object.FRID.Geometry.CoveredBy(larGeom))
                                return null; // it's ok
                        }

                    // Wrecks of every primitive count. For example, a point on a WRECKS with
                    // WATLEV 2 passes, while one on a WRECKS with WATLEV 3 is reported unless land
                    // covers it.
                    List<Geometry>? wreckGeoms = s57Object.FRID.S57Tree.S57Objects
                        .OfType<S57Objects.WRECKS>()
                        .Where(wrecks => wrecks.WATLEV == 1 ||
                                         wrecks.WATLEV == 2)
                        .Select(s => s.FRID.Geometry)
                        .Where(g => g?.IsValid ?? false)
                        .ToList();
                    if (wreckGeoms != null)
                        foreach (Geometry wreckGeom in wreckGeoms)
                        {
                            if (s57Object.FRID.Geometry.CoveredBy(wreckGeom))
                                return null; // it's ok too
                        }

                    // Reached only when neither land nor a qualifying wreck covers the point.
                    return new LndelvPointNoLndareWreck {S57Object = s57Object};
                }
            }
            return null;
        }

        #endregion
    }
}
