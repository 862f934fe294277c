/*
 * Reports an area LNDARE whose geometry contains, lies within or overlaps any valid area M_QUAL
 * whose CATZOC is missing or not 6. A containing or contained M_QUAL contributes only its own
 * FRID. A partial overlap also has its shared region resolved into feature records through
 * GetPartArea. All collected FRIDs go into one error raised against the land area.
 */
using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LNDARE;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using NetTopologySuite.Geometries;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

// ============================================================================
//
// An area LNDARE should only be covered by M_QUAL areas with CATZOC 6
// (unassessed). Overlapping M_QUAL areas with another or no CATZOC are
// reported.
// ============================================================================
namespace S57Lib.S57CheckedAttribute.LNDARE
{
    /// <summary>
    /// Implementation of LndareNotUnassessedChecked
    /// </summary>
    public class LndareNotUnassessedCheckedAttribute : S57ObjectCheckedAttribute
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
            // Check coreCheck_LNDARE_LndareNotUnassessed
            if (s57Object.FRID.PRIM != PRIM.A)
            {
                return null;
            }

            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
            {
                return null;
            }

            // This list holds every qualifying M_QUAL in the tree, not just the overlapping ones;
            // the spatial test happens in the loop. CATZOC 3 or a missing CATZOC qualifies, but
            // CATZOC 6 does not.
            List<S57Objects.M_QUAL> overlappingM_QUALs = s57Object.FRID.S57Tree.S57Objects
                .OfType<S57Objects.M_QUAL>()
                .Where(m => (m.FRID.PRIM == PRIM.A))
                .Where(m => m.FRID.Geometry?.IsValid ?? false)
                .Where(m => m.CATZOC != 6 || m.CATZOC is null)
                .ToList();

            List<FRID> firds = new List<FRID>();

            foreach (S57Objects.M_QUAL lndare in overlappingM_QUALs)
            {
                // Containment in either direction adds only the M_QUAL's FRID, with no partial
                // geometry resolved.
                if (s57Object.FRID.Geometry.Contains(lndare.FRID.Geometry) || 
                    s57Object.FRID.Geometry.Within(lndare.FRID.Geometry))
                {
                    firds.Add(lndare.FRID);
                }
                else
                if (s57Object.FRID.Geometry.Overlaps(lndare.FRID.Geometry))
                {
                    // For a partial overlap, the intersection is passed to GetPartArea together
                    // with the land area's FRID. The returned FRIDs are added ahead of the
                    // M_QUAL's own FRID.
                    Geometry geometry = s57Object.FRID.Geometry.Intersection(lndare.FRID.Geometry);

                    List<FRID> out_FRIDS; List<VRID>? out_VRIDS;
                    new GeometryPartOfArea().GetPartArea(
                        s57Object.FRID, geometry,
                            out out_FRIDS, out out_VRIDS);
                    
                    firds.AddRange(out_FRIDS);
                    
                    firds.Add(lndare.FRID);
                }
            }

            // One error covers every affected M_QUAL; if no M_QUAL met either spatial test, the
            // result is null.
            if (firds.Count > 0)
            {
                return new LndareNotUnassessed
                {
                    FRIDS = new (s57Object.FRID, firds)
                };
            }
            return null;
        }

        #endregion
    }
}
