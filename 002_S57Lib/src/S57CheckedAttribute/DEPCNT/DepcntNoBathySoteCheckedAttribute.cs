/*
 * Reports a depth contour that runs on land or outside water, judged against the dataset tree's
 * ground and water geometries. Contours flagged as lying on a boundary, or without valid geometry,
 * are skipped. A missing water geometry reports the whole contour, while invalid land or water
 * geometry skips the check. Otherwise a contour covered by land is reported whole. One crossing
 * land is reported with its pieces in land, and one leaving the water with its pieces outside
 * water; GeometryPartOfLine maps these pieces to feature and vector records.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.DEPCNT;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57CheckedAttribute.DEPCNT
{
    public class DepcntNoBathySoteCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            S57Objects.DEPCNT depcnt = (S57Objects.DEPCNT) s57Object;
            if (depcnt.IsLocatedOnBoundary)
                return null;

            if (!(depcnt.FRID.Geometry?.IsValid ?? false))
                return null;

            List<FRID> frids = new List<FRID>();
            List<VRID> vridRelatedObjects = new List<VRID>();

            bool hasError = false;

            Geometry? landGeometry = depcnt.FRID.S57Tree.GroundGeometry;
            Geometry? waterGeometry = depcnt.FRID.S57Tree.WaterGeometry;

            // This runs before the validity tests, so a tree with no water geometry yields an
            // error here, while a null land geometry reaches the next test and returns no error.
            if (waterGeometry is null)
                return new DepcntNoBathySote { FRID = depcnt.FRID };

            if (!(landGeometry?.IsValid ?? false))
                return null;

            if (!(waterGeometry?.IsValid ?? false))
                return null;

            if (depcnt.FRID.Geometry.CoveredBy(landGeometry))
            {
                hasError = true;
            }
            else
            {
                if (depcnt.FRID.Geometry.Crosses(landGeometry))
                {
                    hasError = true;
                    Geometry intersection = depcnt.FRID.Geometry.Intersection(landGeometry);
                    GeometryPartOfLine geometryPartOfLine = new GeometryPartOfLine();
                    geometryPartOfLine.GetPartLine(depcnt.FRID, intersection, out frids, out vridRelatedObjects);
                }
                else if (!depcnt.FRID.Geometry.CoveredBy(waterGeometry))
                {
                    hasError = true;
                    Geometry difference = depcnt.FRID.Geometry.Difference(waterGeometry);
                    GeometryPartOfLine geometryPartOfLine = new GeometryPartOfLine();
                    geometryPartOfLine.GetPartLine(depcnt.FRID, difference, out frids, out vridRelatedObjects);
                }
            }

            if (!hasError)
                return null;

            // frids stays empty when the contour is covered by land, so FRIDS then holds only the
            // contour itself; an empty vector list is passed on as null.
            return new DepcntNoBathySote
            {
                FRIDS = new(depcnt.FRID, frids),
                VRIDRelatedObjects = vridRelatedObjects.Count > 0 ? vridRelatedObjects : null,
            };
        }
    }
}
