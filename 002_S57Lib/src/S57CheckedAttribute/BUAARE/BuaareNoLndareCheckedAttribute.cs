/*
 * Checks that an area or point feature lies inside the tree's combined land geometry,
 * LndareGeometry. Features with invalid geometry, or with a primitive other than A or P, are
 * skipped. If the land geometry is missing or invalid, every such feature is reported whole. A
 * feature not covered by land that partly overlaps it is reported together with the FRIDs built
 * from the part lying outside land. A feature not covered that does not overlap, for example one
 * wholly off land, is reported on its own.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError.BUAARE;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;

namespace S57Lib.S57CheckedAttribute.BUAARE
{
    public class BuaareNoLndareCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (!(s57Object.FRID.Geometry?.IsValid ?? false)) return null;
            if (s57Object.FRID.PRIM != PRIM.A && s57Object.FRID.PRIM != PRIM.P) return null;

            if (!(s57Object.FRID.S57Tree.LndareGeometry?.IsValid ?? false))
                return new BuaareNoLndare
                       {
                           FRID = s57Object.FRID
                       };
            if (!Multi.CoveredBy(s57Object.FRID.Geometry, s57Object.FRID.S57Tree.LndareGeometry))
            {
                if (s57Object.FRID.Geometry.Overlaps(s57Object.FRID.S57Tree.LndareGeometry))
                {
                    // Difference keeps only the part of the feature outside land, so the reported
                    // positions mark that part.
                    var g = s57Object.FRID.Geometry.Difference(s57Object.FRID.S57Tree.LndareGeometry);
                    var p = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfArea();
                    // Only the FRIDs from GeometryPartOfArea are used; the VRIDs it returns are
                    // ignored.
                    p.GetPartArea(s57Object.FRID, g, out var frids, out var vvrids);
                    return new BuaareNoLndare
                           {
                               FRIDS = new Tuple<FRID, List<FRID>>(s57Object.FRID, frids)
                           };
                }
                else
                    return new BuaareNoLndare
                           {
                               FRID = s57Object.FRID
                           };
            }

            return null;
        }
    }
}
