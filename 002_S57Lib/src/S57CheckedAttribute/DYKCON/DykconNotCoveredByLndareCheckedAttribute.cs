/*
 * Reports an area DYKCON that is not covered by the tree's land area geometry. Invalid or non-area
 * features are skipped, and a missing or invalid land geometry gives a whole-feature error. A dyke
 * that overlaps land is reported with the records of its part outside land, built by
 * GeometryPartOfArea. Any other uncovered dyke is reported whole.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.DYKCON;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57CheckedAttribute.DYKCON
{
    public class DykconNotCoveredByLndareCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.Geometry?.IsValid != true)
                return null;

            if (s57Object.FRID.PRIM is not PRIM.A)
                return null;

            if (s57Object.FRID.S57Tree.LndareGeometry?.IsValid != true)
                return new DykconNotCoveredByLndare {FRID = s57Object.FRID};

            if (!s57Object.FRID.Geometry.CoveredBy(s57Object.FRID.S57Tree.LndareGeometry))
            {
                // Only Overlaps is tested, so a dyke whose area fully covers the land area, or
                // lies apart from it, falls through to the whole-feature error below.
                if (s57Object.FRID.Geometry.Overlaps(s57Object.FRID.S57Tree.LndareGeometry))
                {
                    Geometry intersection = s57Object.FRID.Geometry.Difference(s57Object.FRID.S57Tree.LndareGeometry);
                    GeometryPartOfArea geometryPartOfArea = new GeometryPartOfArea();
                    geometryPartOfArea.GetPartArea(s57Object.FRID, intersection, out List<FRID> fridsArea,
                        out List<VRID> vridArea);

                    return new DykconNotCoveredByLndare
                    {
                        FRIDS = new(s57Object.FRID, fridsArea)
                    };
                }

                return new DykconNotCoveredByLndare
                {
                    FRID = s57Object.FRID,
                };
            }
            return null;
        }
    }
}
