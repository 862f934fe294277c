/*
 * Reports features of PRIM.A whose spatial pointers are all masked (MASK M) or have USAG C, yet
 * some of whose VE edges are not referenced by any M_COVR of PRIM.A, or are referenced by one
 * while lacking USAG C. The M_COVR edge names are gathered once, then each candidate's pointers
 * are checked against them. Each feature with at least one hit records one error carrying the
 * feature and the VRID records it points to.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    public class AllCurvesMasked : DocumentAnalizer
    {
        public AllCurvesMasked(S57Tree s57Tree) : base(s57Tree)
        {
        }
        public override bool Analize()
        {
            var areaObjects = S57Tree.S57Objects.Where(s => (s.FRID.Geometry?.IsValid ?? false) && s.FRID.PRIM == Object.Feature.PRIM.A).ToList();

            var masks = S57Tree.S57Objects
                .OfType<M_COVR>()
                .Where(s => (s.FRID.Geometry?.IsValid ?? false) && s.FRID.PRIM == Object.Feature.PRIM.A).ToList()
                .SelectMany(s => s.FRID.FSPTS, (s, f) => new { f })
                .Where(a => a.f.NAME.RCNM == RCNM.VE)
                .Select(a => a.f.NAME)
                .Distinct().ToArray();
            // The Array.BinarySearch below gives correct results only on a sorted array, so this
            // sort must come first; Distinct has already removed duplicate names.
            Array.Sort(masks);

            foreach (var s in areaObjects)
            {
                var f = s.FRID.FSPTS
                    .Where(a => a.MASK == MASK.M || a.USAG == USAG.C)
                    .ToList();

                // A feature with any pointer that is neither masked nor USAG C is skipped
                // entirely. A feature with no pointers passes (0 == 0) but collects nothing, so it
                // raises no error. Example: pointer A is masked and not on an M_COVR edge, so it
                // is listed; pointer B has USAG C and lies on an M_COVR edge, so it is not.
                if (f.Count == s.FRID.FSPTS.Count)
                {
                    var vrids = new List<VRID>();

                    foreach(var v in f)
                    {
                        if(Array.BinarySearch(masks, v.NAME) < 0)
                        {
                            if (S57Tree.VRIDS.ContainsKey(v.NAME))
                            {
                                vrids.Add(S57Tree.VRIDS[v.NAME]);
                            }
                        }
                        else if(v.USAG != USAG.C)
                        {
                            if (S57Tree.VRIDS.ContainsKey(v.NAME))
                            {
                                vrids.Add(S57Tree.VRIDS[v.NAME]);
                            }
                        }
                    }

                    if (vrids.Count > 0)
                    {
                        var err = new S57DocumentError.AllCurvesMasked() { S57Object = s, VRIDRelatedObjects = vrids };

                        S57Tree.Errors.Add(err);
                    }
                }
            }

            return true;
        }
    }
}
