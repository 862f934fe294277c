/*
 * Flags a bridge that lies within, overlaps or crosses a valid DEPARE or DRGARE area when at least
 * one valid PYLONS feature with CATPYL other than 4 or 5 meets the bridge. The matching areas, the
 * bridge fragments over them and the offending pylons are gathered into one list. That list is
 * returned with the bridge FRID as a BridgePylonsNavWater error; in every other case the result is
 * null.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using FirstError = S57Lib.S57ObjectError.BRIDGE.BridgePylonsNavWater;

namespace S57Lib.S57CheckedAttribute.BRIDGE
{
    using S57Lib.S57Objects;
    public class BridgePylonsNavWaterCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {
            // A missing or invalid bridge geometry ends the check with no error, because every
            // spatial test below depends on it.
            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
                return null;
            // Every area-primitive DEPARE or DRGARE in the tree with valid geometry is a
            // candidate; the second Where repeats the validity test.
            var land = s57Object.FRID.S57Tree.S57Objects.
                Where(m => (m.FRID.Geometry?.IsValid ?? false) && (m is DEPARE || m is DRGARE)).
                Where(m => m.FRID.PRIM == Object.Feature.PRIM.A && (m.FRID.Geometry?.IsValid ?? false)).
                ToList();
            var pylons = s57Object.FRID.S57Tree.S57Objects.OfType<PYLONS>().
                Where(p => p.FRID.Geometry?.IsValid ?? false).
                ToList();
            List<FRID> navigableWaterFrids = new List<FRID>();
            // The three tests run in order, and each match skips to the next area, so an area is
            // added at most once here. An area that only touches the bridge adds nothing.
            foreach (var a in land)
            {
                if (s57Object.FRID.Geometry.CoveredBy(a.FRID.Geometry))
                {
                    navigableWaterFrids.Add(a.FRID);
                    continue;
                }
                if (s57Object.FRID.Geometry.Overlaps(a.FRID.Geometry))
                {
                    var geometry = s57Object.FRID.Geometry.Intersection(a.FRID.Geometry);
                    var vb = new GeometryPartOfArea();
                    // GetPartArea turns the overlap geometry into FRID fragments, which are
                    // reported alongside the area; the vectors it returns are not used.
                    vb.GetPartArea(s57Object.FRID, geometry, out List<FRID> partFrids, out List<Object.Spatial.VRID> partVectors);
                    navigableWaterFrids.AddRange(partFrids);
                    navigableWaterFrids.Add(a.FRID);
                    continue;
                }
                if (s57Object.FRID.Geometry.Crosses(a.FRID.Geometry))
                {
                    var geometry = s57Object.FRID.Geometry.Intersection(a.FRID.Geometry);
                    // For a crossing, a copy of the bridge FRID placed at the centroid of the
                    // intersection stands for the part over the area.
                    navigableWaterFrids.Add(s57Object.FRID.CloneForXml(geometry.Centroid.Coordinate));
                    navigableWaterFrids.Add(a.FRID);
                    continue;
                }
            }
            if (navigableWaterFrids.Count > 0)
            {
                bool pylonFound = false;
                foreach (var p in pylons)
                {
                    // The pylon is tested against the whole bridge geometry, not only the part
                    // over the areas; pylons with CATPYL 4 or 5 are ignored.
                    if (!p.FRID.Geometry.Intersection(s57Object.FRID.Geometry).IsEmpty &&
                        p.CATPYL != 4 && p.CATPYL != 5)
                    {
                        pylonFound = true;
                        navigableWaterFrids.Add(p.FRID);
                    }
                }
                // If no pylon qualifies, the collected areas are discarded and the check returns
                // null.
                if (pylonFound)
                {
                    return new FirstError
                    {
                        FRIDS = new System.Tuple<FRID, List<FRID>>(s57Object.FRID, navigableWaterFrids)
                    };
                }
            }
            return null;
        }
    }
}
