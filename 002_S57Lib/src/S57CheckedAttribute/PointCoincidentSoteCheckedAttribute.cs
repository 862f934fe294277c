/*
 * Flags point OBSTRN, UWTROC or WRECKS objects whose valid geometry touches the valid geometry of
 * any DEPARE, DRGARE or UNSARE object in the same tree. Every such area is listed as a related
 * object.
 */
using NetTopologySuite.Geometries;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class PointCoincidentSoteCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {
            if (!(s57Object is S57Objects.OBSTRN || s57Object is S57Objects.UWTROC || s57Object is S57Objects.WRECKS)) return null;

            if (s57Object.FRID.Geometry == null) return null;
            if (!s57Object.FRID.Geometry.IsValid) return null;
            if (s57Object.FRID.PRIM != Object.Feature.PRIM.P) return null;

            // For a point and an area, Touches holds only when the point lies on the area's
            // boundary. A point strictly inside a DEPARE therefore gives no error.
            var touch = s57Object.FRID.S57Tree.S57Objects.Where(obj =>
            {
                if (obj is S57Objects.DEPARE || obj is S57Objects.DRGARE || obj is S57Objects.UNSARE)
                {
                    if (obj.FRID.Geometry != null)
                        if (obj.FRID.Geometry.IsValid)
                            return s57Object.FRID.Geometry.Touches(obj.FRID.Geometry);
                }
                return false;
            });
            if (!touch.Any()) return null;

            // touch is a deferred query, so Any and ToList each scan the tree again.
            return new PointCoincidentSote() { S57Object = s57Object, RelatedObjects=touch.ToList()};
        }
    }
}
