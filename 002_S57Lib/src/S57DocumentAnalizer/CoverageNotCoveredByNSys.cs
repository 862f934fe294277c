/*
 * Reports M_COVR objects whose CATCOV is 1 and whose geometry is valid but not covered by the
 * union of valid M_NSYS geometries that have a known MARSYS attribute. A partial gap is split into
 * the FRIDs that make up the uncovered difference. Any other miss reports the coverage FRID alone.
 * Analize always returns true.
 */
using NetTopologySuite.Operation.Union;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57DocumentAnalizer
{
    public class CoverageNotCoveredByNSys : DocumentAnalizer
    {
        public CoverageNotCoveredByNSys(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {
            // Coverages with a missing or invalid geometry are dropped here, so they are never
            // reported.
            var coverages = S57Tree.S57Objects.Where(s => s is M_COVR && (s as M_COVR).CATCOV == 1).Where(s => s.FRID.Geometry?.IsValid ?? false).ToList();
            var g = new UnaryUnionOp(S57Tree.S57Objects.Where(s => s is M_NSYS && s.Attributes.HasKnown(S57Attribute.Attr.MARSYS)).Select(s => s.FRID.Geometry).Where(g => g?.IsValid ?? false).ToList()).Union();

            foreach (var coverage in coverages)
            {
                // A null union leaves nothing to test against, so every qualifying coverage is
                // reported whole.
                if (g == null)
                {
                    S57Tree.Errors.Add(new S57DocumentError.CoverageNotCoveredByNSys() { FRID = coverage.FRID });
                }
                else if (!coverage.FRID.Geometry.CoveredBy(g))
                {
                    // A partial overlap, or a union lying inside the coverage, leaves a difference
                    // to split into parts; a disjoint coverage goes to the else branch.
                    if (coverage.FRID.Geometry.Overlaps(g) || g.Within(coverage.FRID.Geometry))
                    {
                        var geo = coverage.FRID.Geometry.Difference(g);
                        new GeometryPartOfArea().GetPartArea(coverage.FRID, geo, out List<FRID> fRIDs, out List<VRID> vRIDs);
                        S57Tree.Errors.Add(new S57DocumentError.CoverageNotCoveredByNSys() { FRIDS = new Tuple<FRID, List<FRID>>(coverage.FRID, fRIDs) });
                    }
                    else
                    {
                        S57Tree.Errors.Add(new S57DocumentError.CoverageNotCoveredByNSys() { FRID = coverage.FRID });
                    }
                }
            }

            return true;
        }
    }
}
