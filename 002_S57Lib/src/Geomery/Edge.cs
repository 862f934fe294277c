using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using System.Collections.Generic;

namespace S57Lib.Geomery
{
    public static class Edge
    {
        /// <summary>
        /// The edge (VE) records the feature's FSPTs point to, in FSPT order. Names missing from
        /// the tree are left out.
        /// </summary>
        public static List<VRID> GetEdges(this FRID fRID)
        {
            var edges = new List<VRID>();
            if (fRID.FSPTS == null)
                return edges;
            foreach (var fspt in fRID.FSPTS)
            {
                if (fspt.NAME.RCNM == RCNM.VE && fRID.S57Tree.VRIDS.TryGetValue(fspt.NAME, out var vrid))
                    edges.Add(vrid);
            }
            return edges;
        }
    }
}
