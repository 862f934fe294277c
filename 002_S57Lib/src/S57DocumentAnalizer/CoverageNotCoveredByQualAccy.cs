/*
 * Reports each CATCOV1 object with a valid geometry that is not covered by the combined M_ACCYS
 * and M_QUALS geometry. If either of those geometries is missing or invalid, nothing is checked. A
 * partial gap is split through GeometryPartOfArea into the FRIDs of the uncovered difference. Any
 * other miss reports the coverage FRID alone.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57DocumentAnalizer
{
    public class CoverageNotCoveredByQualAccy : DocumentAnalizer
    {
        public CoverageNotCoveredByQualAccy(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            // Both geometries must be present and valid because the union below is taken of the
            // two; otherwise the analyzer returns true with no errors.
            if (!(S57Tree.M_ACCYSGeometry?.IsValid ?? false) ||
                !(S57Tree.M_QUALSGeometry?.IsValid ?? false)
                )
            {
                return true;
            }

            Geometry geometry = S57Tree.M_ACCYSGeometry.Union(S57Tree.M_QUALSGeometry);

            foreach (var coverage in S57Tree.CATCOV1.Where(s => s.FRID.Geometry?.IsValid ?? false))
            {
                if (geometry == null)
                {
                    S57Tree.Errors.Add(new S57DocumentError.CoverageNotCoveredByQualAccy() { FRID = coverage.FRID });
                }
                else if (!coverage.FRID.Geometry.CoveredBy(geometry))
                {
                    // A partial overlap, or a coverage that contains the whole union, leaves a
                    // difference to split; a disjoint coverage is reported whole in the else
                    // branch.
                    if (coverage.FRID.Geometry.Overlaps(geometry) || coverage.FRID.Geometry.Covers(geometry))
                    {
                        var geo = coverage.FRID.Geometry.Difference(geometry);
                        // Only the FRID list goes into the error; the VRID output is not used.
                        new GeometryPartOfArea().GetPartArea(coverage.FRID, geo, out List<FRID> fRIDs, out List<VRID> vRIDs);
                        S57Tree.Errors.Add(new S57DocumentError.CoverageNotCoveredByQualAccy() { FRIDS = new Tuple<FRID, List<FRID>>(coverage.FRID, fRIDs) });
                    }
                    else
                    {
                        S57Tree.Errors.Add(new S57DocumentError.CoverageNotCoveredByQualAccy() { FRID = coverage.FRID });
                    }
                }
            }

            return true;
        }
    }
}
