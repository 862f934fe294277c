/*
 * Looks for features that meet M_COVR objects from the tree's CATCOV2 list. For each coverage with
 * valid geometry, containment in either direction records the coverage itself. A partial area
 * overlap or a line crossing also records the FRIDs of the part inside the coverage, found by
 * GeometryPartOfArea or GeometryPartOfLine. All hits go into a single FeatureOverlapsNoDataCov
 * error paired with the checked feature's FRID.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57CheckedAttribute
{
    public class FeatureOverlapsNoDataCovCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
                return null;

            // Coverage objects themselves and group 1 features are exempt.
            if (s57Object is S57Objects.M_COVR || s57Object.IsGroup1())
                return null;

            List<S57Objects.M_COVR> M_COVRs = s57Object.FRID.S57Tree.CATCOV2.Where(m => m.FRID.Geometry?.IsValid ?? false).ToList();

            List<FRID> FRIDs = new List<FRID>();

            foreach (S57Objects.M_COVR m_COVR in M_COVRs)
            {
                // Containment is tested before Overlaps and Crosses; the reverse test applies only
                // to non-meta features, so a meta object that surrounds a coverage falls through
                // to the later branches.
                if (s57Object.FRID.Geometry.Within(m_COVR.FRID.Geometry) ||
                    (m_COVR.FRID.Geometry.Within(s57Object.FRID.Geometry) && !s57Object.IsMeta()))
                {
                    FRIDs.Add(m_COVR.FRID);
                }
                else if (s57Object.FRID.Geometry.Overlaps(m_COVR.FRID.Geometry))
                {
                    Geometry intersection = s57Object.FRID.Geometry.Intersection(m_COVR.FRID.Geometry);

                    GeometryPartOfArea geometryPartOfArea = new GeometryPartOfArea();
                    // The VRID output is unused; only the feature records for the overlapping part
                    // are kept.
                    geometryPartOfArea.GetPartArea(s57Object.FRID, intersection, out List<FRID> FRIDRelatedObjects, out List<VRID> VRIDRelatedObjects);

                    FRIDs.AddRange(FRIDRelatedObjects);
                    FRIDs.Add(m_COVR.FRID);
                }
                else if (s57Object.FRID.Geometry.Crosses(m_COVR.FRID.Geometry))
                {
                    Geometry intersection = s57Object.FRID.Geometry.Intersection(m_COVR.FRID.Geometry);

                    GeometryPartOfLine geometryPartOfLine = new GeometryPartOfLine();
                    geometryPartOfLine.GetPartLineWithoutVE(s57Object.FRID, intersection, out List<FRID> FRIDRelatedObjects, out List<VRID> VRIDRelatedObjects);

                    FRIDs.AddRange(FRIDRelatedObjects);
                    FRIDs.Add(m_COVR.FRID);
                }
            }

            if (FRIDs.Count > 0)
            {
                return new FeatureOverlapsNoDataCov()
                {
                    FRIDS = new Tuple<FRID, List<FRID>>(s57Object.FRID, FRIDs)
                };
            }
            return null;
        }
    }
}
