/*
 * Flags land areas whose edges are not shared with any qualifying boundary feature. Analize first
 * builds three lookups from all features: edge names used by certain line features, a map from
 * edge name to the area features using it, and edge names of chosen features whose WATLEV is 1, 2
 * or 6. The first and third lookups are merged into one boundary list. Each land area with
 * unmatched edges gets one LndareNotCoincident error listing them.
 */
using S57Lib.S57Objects;
using S57Lib.Geomery;
using S57Lib.S57DocumentError.LNDARE;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;

namespace S57Lib.S57DocumentAnalizer.LNDARE_NS
{
    public class LndareNotCoincident : DocumentAnalizer
    {
        public LndareNotCoincident(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
           
             // Only vector-edge pointers (RCNM.VE) are kept, and Distinct drops edges shared by
             // several lines.
             var NAMES = S57Tree.S57Objects
                .Where(s => (s is COALNE || s is SLCONS || s is GATCON || s is DAMCON)&& s.FRID.PRIM== PRIM.L)
                .ToList()
                .Where(s => s.FRID.FSPTS!=null)
                .SelectMany(s => s.FRID.FSPTS, (s, f) => new {f=f})
                .Where(a => a.f.NAME.RCNM == RCNM.VE)
                .Select(a => a.f.NAME)
                .Distinct()
                .ToList();

            
            // Land areas are among these classes, so each land area's own edges are keys listing
            // that land area as an owner; the check below must therefore look for some other
            // owner.
            var NAMEDIC = S57Tree.S57Objects
                .Where(s => (s is M_COVR|| s is GATCON || s is DAMCON 
                                      || s is RIVERS || s is TUNNEL || s is DRYDOC
                            || s is CANALS || s is LAKARE || s is LOKBSN || s is DOCARE
                            ||s is S57Objects.LNDARE)&& s.FRID.PRIM==PRIM.A)
                .ToList()
                .Where(s => s.FRID.FSPTS!=null)
                .SelectMany(s => s.FRID.FSPTS, (s, f) => new {FSPT=f, owner =s})
                .Where(a => a.FSPT.NAME.RCNM == RCNM.VE)
                .GroupBy(a=>a.FSPT.NAME,a=>a.owner)
                .ToDictionary(a=>a.Key,a=>a.Where(b=>b!=null).Select(b=>b!).ToList());
            var watlevValues = new List<int> { 1, 2, 6 };
            var WATLEVNAMES = S57Tree.S57Objects
                .Where(s => s is CAUSWY || s is SLCONS || s is MORFAC || s is WRECKS || s is OBSTRN || s is PYLONS).ToList()
                .Where(s => s is S57Object obj &&  (
                    (obj.GetType().GetProperty(Attr.WATLEV.ToString())?.GetValue(obj) is int watlev && watlevValues.Contains(watlev))))
                .Where(s => s.FRID.FSPTS!=null)
                .SelectMany(s => s.FRID.FSPTS, (s, f) => new {f=f})
                .Where(a => a.f.NAME.RCNM == RCNM.VE)
                .Select(a => a.f.NAME)
                .Distinct()
                .ToList();
            var BOUNDARIESNAMES = NAMES.Union(WATLEVNAMES).ToList();

           
            // Land areas carrying a NoFeatureGeom error, or with no spatial pointers, are skipped.
            foreach (var lndare in S57Tree.S57Objects.Where(s =>
                         s is S57Objects.LNDARE && s.FRID.PRIM == PRIM.A&&s.FRID.Errors.FirstOrDefault(
                             e=>e is Object.FeatureError.NoFeatureGeom)==null && s.FRID.FSPTS!=null).ToList()
                         .Cast<S57Objects.LNDARE>().ToList())
            {
                var allints = Edge.GetEdges(lndare.FRID);
                var intNotCoincident = new List<VRID>();
                foreach (var i in allints)
                {
                    if (!BOUNDARIESNAMES.Contains(i.NAME))
                    {
                        if (!NAMEDIC.ContainsKey(i.NAME))
                        {
                            intNotCoincident.Add(i);
                            continue;
                        }

                        // FindIndex is -1 when every owner is this land area: owners [this] or
                        // [this, this] flag the edge, while [this, other] gives 1 and does not.
                        if (NAMEDIC[i.NAME].FindIndex(o => o != lndare) < 0)
                        {
                            intNotCoincident.Add(i);
                        }
                    }
                }

                if (intNotCoincident.Count > 0)
                {
                     S57Tree.Errors.Add(new S57DocumentError.LNDARE.LndareNotCoincident() {FRID=lndare.FRID,VRIDRelatedObjects=intNotCoincident});
                    
                }
            }
            // True is returned however many errors were added.
            return true;
        }
    }
}
