/*
 * Reports an area dry dock that is not covered by the tree's land area geometry. Non-area features
 * and invalid geometries are skipped. When the dock overlaps or covers the land, the part of the
 * dock outside land is computed, and GeometryPartOfArea turns it into the feature records listed
 * in the error. Any other uncovered dock, such as one lying wholly apart from land, is reported as
 * a whole feature.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.DRYDOC;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57CheckedAttribute.DRYDOC
{
    public class DrydocNotCoveredByLndareCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.Geometry?.IsValid != true || s57Object.FRID.PRIM is not PRIM.A)
                return null;

            // As in the dyke rule, a missing or invalid land geometry is reported here and does
            // not go on to the spatial predicates.
            if (s57Object.FRID.S57Tree.LndareGeometry?.IsValid != true)
                return new DrydocNotCoveredByLndare { FRID = s57Object.FRID };

            if (!s57Object.FRID.Geometry.CoveredBy(s57Object.FRID.S57Tree.LndareGeometry))
            {
                if (s57Object.FRID.Geometry.Overlaps(s57Object.FRID.S57Tree.LndareGeometry)
                    || s57Object.FRID.Geometry.Covers(s57Object.FRID.S57Tree.LndareGeometry))
                {
                    // Difference yields the part of the dock lying outside the land area; only the
                    // feature records built from it are used in the error, and the vector list is
                    // not attached.
                    Geometry intersection = s57Object.FRID.Geometry.Difference(s57Object.FRID.S57Tree.LndareGeometry);
                    GeometryPartOfArea geometryPartOfArea = new GeometryPartOfArea();
                    geometryPartOfArea.GetPartArea(s57Object.FRID, intersection, out List<FRID> fridsArea,
                        out List<VRID> vridArea);

                    return new DrydocNotCoveredByLndare
                    {
                        FRIDS = new(s57Object.FRID, fridsArea),
                    };
                }

                return new DrydocNotCoveredByLndare
                {
                    FRID = s57Object.FRID,
                };
            }

            return null;
        }
    }
}
