/*
 * Reports each valid line TSSBND that has edges not used, with a usage other than I, by any valid
 * area TSSRON or TSSLPT. The edge names of those areas are gathered into one distinct set. Each
 * TSSBND edge name is looked up in that set, and one error per TSSBND lists the edges that were
 * not found.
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
    public class TssbndNotCoincidentTssronTsslpt : DocumentAnalizer
    {
        public TssbndNotCoincidentTssronTsslpt(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            // This query is not materialized with ToList, so each Contains call in the loop below
            // enumerates the source objects again.
            IEnumerable<NAME> edges_tssron_tsslt = S57Tree.S57Objects.Where(s => s is S57Objects.TSSRON || s is S57Objects.TSSLPT).Where(s => s.FRID.PRIM == Object.Feature.PRIM.A && (s.FRID.Geometry?.IsValid ?? false)).SelectMany(s => s.FRID.FSPTS).Where(f => f.USAG != USAG.I).Select(f => f.NAME).Where(n => n.RCNM == RCNM.VE).Distinct();

            foreach (S57Object tssbnd in S57Tree.S57Objects.Where(s => s is S57Objects.TSSBND).Where(s => s.FRID.PRIM == Object.Feature.PRIM.L && (s.FRID.Geometry?.IsValid ?? false)).ToList())
            {
                List<VRID> tssbnd_edges = Edge.GetEdges(tssbnd.FRID);

                List<VRID> not_coincide_with = new List<VRID>();

                // Edges match by NAME only. For example, a TSSBND with three edges, two of which
                // bound a TSSRON, gets an error listing just the third.
                foreach (VRID te in tssbnd_edges)
                {
                    //not coincident
                    if (!edges_tssron_tsslt.Contains(te.NAME))
                    {
                        not_coincide_with.Add(te);
                    }
                }

                // A TSSBND whose edges are all found produces no error.
                if (not_coincide_with.Count > 0)
                {
                    S57Tree.Errors.Add(new S57DocumentError.TSSBND.TssbndNotCoincidentTssronTsslpt
                    {
                        S57Object = tssbnd,
                        VRIDRelatedObjects = not_coincide_with
                    });
                }
            }
            return true;
        }
    }
}
