using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using System.Collections.Generic;
using System.Linq;

namespace S57Lib.Geomery
{
    /// <summary>
    /// Connected nodes (VC) of line features, found through the VRPTs of their edges.
    /// </summary>
    public static class Node
    {
        /// <summary>
        /// The node at one end of an edge: TOPI B is its beginning, TOPI E its end. Null when the
        /// edge has no such pointer or the node is not in the tree.
        /// </summary>
        private static VRID EdgeNode(FRID fRID, VRID edge, TOPI topi)
        {
            var vrpt = edge.VRPTS?.FirstOrDefault(v => v.TOPI == topi);
            if (vrpt == null)
                return null;
            return fRID.S57Tree.VRIDS.TryGetValue(vrpt.NAME, out var node) ? node : null;
        }

        /// <summary>
        /// The begin and end nodes of a line feature, taking the orientation (ORNT) of its first
        /// and last edge into account, and those edges themselves. All are null when the feature
        /// has no edges.
        /// </summary>
        public static void GetBeginEndNode(FRID fRID, out VRID begin, out VRID firstEdge, out VRID end, out VRID lastEdge)
        {
            begin = firstEdge = end = lastEdge = null;
            var fspts = fRID.FSPTS?.Where(f => f.NAME.RCNM == RCNM.VE && fRID.S57Tree.VRIDS.ContainsKey(f.NAME)).ToList();
            if (fspts == null || fspts.Count == 0)
                return;
            var first = fspts[0];
            var last = fspts[fspts.Count - 1];
            firstEdge = fRID.S57Tree.VRIDS[first.NAME];
            lastEdge = fRID.S57Tree.VRIDS[last.NAME];
            begin = EdgeNode(fRID, firstEdge, first.ORNT == ORNT.R ? TOPI.E : TOPI.B);
            end = EdgeNode(fRID, lastEdge, last.ORNT == ORNT.R ? TOPI.B : TOPI.E);
        }

        /// <summary>
        /// All nodes of the feature's edges, each once.
        /// </summary>
        public static IEnumerable<VRID> GetNodes(this FRID fRID)
        {
            return fRID.GetEdges()
                .SelectMany(e => new[] { EdgeNode(fRID, e, TOPI.B), EdgeNode(fRID, e, TOPI.E) })
                .Where(n => n != null)
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// All nodes of the feature's edges and its begin and end nodes. False when the feature has
        /// no edges or an edge or node cannot be resolved.
        /// </summary>
        public static bool GetNodes(FRID fRID, out HashSet<VRID> nodes, out VRID begin, out VRID end)
        {
            nodes = new HashSet<VRID>(fRID.GetNodes());
            GetBeginEndNode(fRID, out begin, out _, out end, out _);
            var edgeNames = fRID.FSPTS?.Where(f => f.NAME.RCNM == RCNM.VE).ToList();
            if (edgeNames == null || edgeNames.Count == 0 || begin == null || end == null)
                return false;
            var edges = fRID.GetEdges();
            return edges.Count == edgeNames.Count
                && edges.All(e => EdgeNode(fRID, e, TOPI.B) != null && EdgeNode(fRID, e, TOPI.E) != null);
        }
    }
}
