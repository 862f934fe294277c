/*
 * Reports an area feature that overlaps or nests with any valid area EXEZNE. Containment in either
 * direction adds just the EXEZNE's FRID. A partial overlap also adds the FRIDs that
 * GeometryPartOfArea finds for the shared region. Null is returned for a non-area or invalid
 * geometry, or when nothing overlaps.
 */
using S57Lib.S57ObjectError.TESARE;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57CheckedAttribute.TESARE
{
    public class TesareOverlapsExezneCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override S57Lib.Errors.Error Check(S57Object s57Object)
        {
            if (!(s57Object.FRID.Geometry?.IsValid ?? false) || s57Object.FRID.PRIM != Object.Feature.PRIM.A) return null;

            List<S57Lib.Object.Feature.FRID> fridsOverlaped = new List<Object.Feature.FRID>();

            List<S57Lib.S57Objects.S57Object> s57Objects = s57Object.FRID.S57Tree.S57Objects.Where(e => e is S57Lib.S57Objects.EXEZNE).Where(e => (e.FRID.Geometry?.IsValid ?? false) && e.FRID.PRIM == Object.Feature.PRIM.A).ToList();
            foreach (var obj in s57Objects)
            {
                // Both directions are tested, so an area inside the EXEZNE and one enclosing it
                // are treated alike, and identical geometries satisfy both. In the branch below,
                // Overlaps is false for areas that merely share an edge, so those are not
                // reported.
                if (s57Object.FRID.Geometry.Contains(obj.FRID.Geometry) || s57Object.FRID.Geometry.Within(obj.FRID.Geometry))
                {
                    fridsOverlaped.Add(obj.FRID);
                }
                else if (s57Object.FRID.Geometry.Overlaps(obj.FRID.Geometry))
                {
                    var geometriNie = s57Object.FRID.Geometry.Intersection(obj.FRID.Geometry);
                    GeometryPartOfArea gpoa = new GeometryPartOfArea();
                    gpoa.GetPartArea(s57Object.FRID, geometriNie, out List<S57Lib.Object.Feature.FRID> frids, out List<S57Lib.Object.Spatial.VRID> vrids);
                    fridsOverlaped.AddRange(frids);
                    fridsOverlaped.Add(obj.FRID);
                }                
            }
            if (fridsOverlaped.Count == 0) return null;

            return new TesareOverlapsExezne()
            {
                FRIDS = new Tuple<S57Lib.Object.Feature.FRID, List<Object.Feature.FRID>>(s57Object.FRID, fridsOverlaped)
            };           
        }
    }
}
