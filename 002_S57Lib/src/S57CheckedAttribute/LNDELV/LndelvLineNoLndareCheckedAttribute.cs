/*
 * Reports an LNDELV line that is not fully covered by the tree's combined LndareGeometry. If the
 * line shares at least one stretch with land, the error lists feature records for the parts
 * outside land. Otherwise the whole FRID is reported.
 */
using S57Lib.S57CheckedAttribute;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LNDELV;
using S57Lib.Object.Feature;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using S57Lib.Object.Spatial;
using NetTopologySuite.Geometries;

// ============================================================================
//
//  "An LNDELV line object must lie within the land area (LNDARE)."
//
// ============================================================================
namespace S57Lib.S57CheckedAttribute.LNDELV
{
    
    
    /// <summary>
    /// Implementation of LndelvLineNoLndareChecked
    /// </summary>
    public class LndelvLineNoLndareCheckedAttribute : S57ObjectCheckedAttribute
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
            // Check coreCheck_LNDELV_LndelvLineNoLndare
            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
            {   return null;}

            if (s57Object.FRID.PRIM != PRIM.L)
            {  return null;  }

            // When no valid land geometry exists, every valid line is reported as a whole.
            if (!(s57Object.FRID.S57Tree.LndareGeometry?.IsValid ?? false))
            {
                return new LndelvLineNoLndare
                {
                    FRID = s57Object.FRID
                };
            }

             if (!s57Object.FRID.Geometry.CoveredBy(s57Object.FRID.S57Tree.LndareGeometry))
            {
                // Dimension.Curve means the line and land share at least one segment. A mixed
                // result of points and segments also counts, because a collection takes the
                // highest dimension of its parts. A line that touches land only at points fails
                // here and falls through to the whole-FRID report below.
                if (s57Object.FRID.Geometry.Intersects(s57Object.FRID.S57Tree.LndareGeometry) &&
                    s57Object.FRID.Geometry.Intersection(s57Object.FRID.S57Tree.LndareGeometry).Dimension == Dimension.Curve)
                {
                    // The difference is the part of the line lying outside land.
                    // GetPartLineWithoutVE turns it into feature records, and the vector list it
                    // returns is not put into the error.
                    Geometry diffGeom = s57Object.FRID.Geometry.Difference(s57Object.FRID.S57Tree.LndareGeometry);

                    List<FRID> out_FRIDS; List<VRID>? out_VRIDS;
                    new GeometryPartOfLine()
                        .GetPartLineWithoutVE(s57Object.FRID, diffGeom, out out_FRIDS, out out_VRIDS);
                    
                    return new LndelvLineNoLndare
                    {
                        FRIDS = new (s57Object.FRID, out_FRIDS),
                    };
                }       
                
                return new LndelvLineNoLndare
                {
                    FRID = s57Object.FRID
                };
            }
            return null;
        }

        #endregion
    }
}
