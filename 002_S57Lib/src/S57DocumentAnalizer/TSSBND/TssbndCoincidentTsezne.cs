/*
 * Reports each valid line TSSBND whose edges are also used by a valid area TSEZNE and by a valid
 * area TSSRON, TSSLPT or ISTZNE. Two lookup tables are built once. Each maps an edge NAME, taken
 * from the FSPT pointers of the area features, to the features that own it. Each TSSBND edge is
 * then looked up in both tables. Edges found in both are collected, together with their owners,
 * into one error per TSSBND.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError.TSSBND;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.TSSBND_NS
{
    public class TssbndCoincidentTsezne : DocumentAnalizer
    {
        public TssbndCoincidentTsezne(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            // Only line TSSBNDs with a valid geometry are checked; other TSSBNDs are skipped
            // without an error.
            List<S57Object> tssbnds = S57Tree.S57Objects.Where(s => s is S57Objects.TSSBND).Where(s => s.FRID.PRIM == Object.Feature.PRIM.L && (s.FRID.Geometry?.IsValid ?? false)).ToList();

            var vevne_tezn_fsptBy_name = S57Tree.S57Objects.Where(s => s is TSEZNE).Where(s => s.FRID.PRIM == Object.Feature.PRIM.A && (s.FRID.Geometry?.IsValid ?? false)).SelectMany(s => s.FRID.FSPTS, (s, f) => new { FSPT = f, owner = s }).Where(a => a.FSPT.USAG != USAG.I).Where(a => a.FSPT.NAME.RCNM == RCNM.VE).GroupBy(a => a.FSPT.NAME).ToDictionary(a => a.Key, a => a.ToList().Select(b => b.owner).ToList());

            // Same shape of table for the other area types, but here pointers of every usage,
            // including I, are kept.
            var vevne_other_fsptBy_name = S57Tree.S57Objects.Where(s => s is S57Objects.TSSRON || s is S57Objects.TSSLPT || s is ISTZNE).Where(s => s.FRID.PRIM == Object.Feature.PRIM.A && (s.FRID.Geometry?.IsValid ?? false)).SelectMany(s => s.FRID.FSPTS, (s, f) => new { FSPT = f, owner = s }).Where(a => a.FSPT.NAME.RCNM == RCNM.VE).GroupBy(a => a.FSPT.NAME).ToDictionary(a => a.Key, a => a.ToList().Select(b => b.owner).ToList());

            foreach (S57Object tssbnd in tssbnds)
            {
                List<VRID> edges = Edge.GetEdges(tssbnd.FRID);

                List<VRID> except = new List<VRID>();
                List<S57Object> related = new List<S57Object>();

                foreach (VRID edge in edges)
                {
                    //TSSBND coincides with TSEZNE's edge
                    List<S57Object> tezn = new List<S57Object>();

                    //tssbnd -> tezn
                    if (vevne_tezn_fsptBy_name.ContainsKey(edge.NAME))
                    {
                        tezn.AddRange(vevne_tezn_fsptBy_name[edge.NAME]);
                    }

                    // An edge that is shared with a TSEZNE alone is not enough; it qualifies only
                    // when one of the other area types uses the same edge too.
                    if (tezn.Count > 0)
                    {
                        //tezn -> other
                        if (vevne_other_fsptBy_name.ContainsKey(edge.NAME))
                        {
                            except.Add(edge);
                            related.AddRange(vevne_other_fsptBy_name[edge.NAME]);
                            related.AddRange(tezn);
                        }
                    }
                }

                // Owners can repeat across edges, so Distinct removes them before the error is
                // stored; the edge list keeps every qualifying edge.
                if (except.Count > 0)
                {
                    S57Tree.Errors.Add(new S57DocumentError.TSSBND.TssbndCoincidentTsezne()
                    {
                        S57Object = tssbnd,
                        VRIDRelatedObjects = except,
                        RelatedObjects = related.Distinct().ToList()
                    });
                }
            }
            return true;
        }
    }
}
