/*
 * Reports a line object that shares edges with area OBSTRN objects. The VE names in its FSPTS are
 * intersected with those of each area OBSTRN, and matches found in the tree's VRIDS dictionary
 * make that OBSTRN related. The error lists the related features and their distinct shared VRIDs.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.OBSTRN;

namespace S57Lib.S57CheckedAttribute.OBSTRN
{
    public class ObstrnLineAreaCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.PRIM != PRIM.L) return null;
            if (s57Object.FRID.FSPTS == null) return null;
            // Only VE references are compared. A line without FSPTS has already been skipped.
            var points = s57Object.FRID.FSPTS.Where(f => f.NAME.RCNM == Object.RCNM.VE).Select(f => f.NAME).ToList();
            var allObstrn = s57Object.FRID.S57Tree.S57Objects.OfType<S57Objects.OBSTRN>().ToList();
            List<S57Object> relatedFeature = new();
            var relatedVRIDs = new List<Object.Spatial.VRID>();
            foreach (var item in allObstrn)
            {
                if (item.FRID.FSPTS == null) continue;
                if (item.FRID.PRIM != PRIM.A) continue;
                List<Object.NAME> itemPoints = item.FRID.FSPTS.Where(f => f.NAME.RCNM == Object.RCNM.VE).Select(f => f.NAME).ToList();
                var interesct = points.Intersect(itemPoints).ToList();
                List<Object.Spatial.VRID> vRIDs = new();
                foreach (var name in interesct)
                {
                    // Names missing from VRIDS are ignored, so an OBSTRN whose shared names are
                    // all unresolved is not related.
                    if (s57Object.FRID.S57Tree.VRIDS.ContainsKey(name))
                        vRIDs.Add(s57Object.FRID.S57Tree.VRIDS[name]);
                }
                if (vRIDs.Count > 0)
                {
                    relatedFeature.Add(item);
                    relatedVRIDs.AddRange(vRIDs);
                }
            }
            // Distinct drops an edge added more than once, for example when two area OBSTRN
            // objects share the same edge with the line.
            if (relatedFeature.Count > 0)
                return new ObstrnLineArea
                {
                    S57Object = s57Object,
                    RelatedObjects = relatedFeature,
                    VRIDRelatedObjects = relatedVRIDs.Distinct().ToList()
                };
            return null;
        }
    }
}
