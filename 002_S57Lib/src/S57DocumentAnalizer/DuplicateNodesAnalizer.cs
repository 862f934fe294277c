/*
 * Finds coincident nodes that lie less than 0.05 m apart. Candidates are VI or VC vector records
 * with one 2D coordinate, no 3D coordinates and a Point geometry, minus those used by SOUNDG
 * features. The nodes are sorted by Y, so each one is measured only against following nodes within
 * a small Y band. Close pairs are keyed by the smaller NAME, and one DuplicateNodes error is
 * emitted for each key.
 */
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using NetTopologySuite.Geometries;
using S57Lib.Object;
using System.Diagnostics.CodeAnalysis;
using S57Lib.Object.Spatial;
using S57Lib.Geomery;

namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// Orders by Y alone; X plays no part, so nodes with equal Y keep no particular order.
    /// </summary>
    public class NodeComparer : IComparer<Tuple<NAME, Coordinate>>
    {
        public int Compare(Tuple<NAME, Coordinate> x, Tuple<NAME, Coordinate> y)
        {
            return x.Item2.Y.CompareTo(y.Item2.Y);
        }
    }

    public class DuplicateNodesAnalizer : DocumentAnalizer
    {
        public DuplicateNodesAnalizer(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {
            // Without a DSPM record the check is skipped.
            if (S57Tree.DSPM == null)
            {
                return true;
            }

            var maxPosAcc = 0.05;//meters
            // 0.05 m divided by 1852 m per minute and by 60 minutes per degree gives about 4.5e-7
            // degrees of Y, used only to prune the scan.
            var maxPosAccAngle = maxPosAcc / 1852 / 60;

            var geo = new Geo(S57Tree);

            var nodes0 = S57Tree.VRIDS.Values.Where(v => v.RCNM == RCNM.VI || v.RCNM == RCNM.VC).Where(v => v.SG2DS?.Count == 1 && (v.SG3DS == null || v.SG3DS.Count == 0  )).
                Where(v=>v.Geometry is Point).Select(v=>new Tuple<NAME,Coordinate>(v.NAME,v.Geometry.Coordinate)).ToList();

            var strings = S57Tree.S57Objects.OfType<SOUNDG>().Where(s=>s.FRID.FSPTS!=null).SelectMany(s => s.FRID.FSPTS).Select(f => f.NAME).ToList();

            // Nodes referenced through FSPTS by any SOUNDG are removed, so sounding points never
            // count as duplicates.
            nodes0.RemoveAll(n => strings.Contains(n.Item1));

            var nodes = nodes0.ToArray();

            Array.Sort(nodes, new NodeComparer());

            var duplicates = new Dictionary<NAME, List<NAME>>();

            for (int i = 0; i < nodes.Count() - 1; i++)
            {
                var n1 = nodes[i];
                for (int j = i + 1; j < nodes.Count(); j++)
                {
                    var n2 = nodes[j];

                    // Because of the sort, every later node is at least this far away in Y, so the
                    // inner loop can stop here.
                    if (Math.Abs(n1.Item2.Y - n2.Item2.Y) > maxPosAccAngle)
                    {
                        break;
                    }

                    var distance = geo.Distance(n1.Item2, n2.Item2);

                    if (distance < maxPosAcc)
                    {
                        var v1 = n1.Item1;
                        var v2 = n2.Item1;
                        // Pairs are stored under the smaller NAME, so three close nodes A < B < C
                        // give A with [B, C] and B with [C].
                        if (n1.Item1.CompareTo(n2.Item1) > 0)
                        {
                            v1 = n2.Item1;
                            v2 = n1.Item1;
                        }

                        if (!duplicates.ContainsKey(v1))
                        {
                            duplicates[v1] = new List<NAME>();
                        }

                        duplicates[v1].Add(v2);
                    }
                }
            }

            foreach (var dup in duplicates)
            {
                var vRID = S57Tree.VRIDS[dup.Key];

                // Sorting the related names fixes the order of VRIDRelatedObjects.
                dup.Value.Sort();

                var vRIdDup = new List<VRID>();

                foreach (var v in dup.Value)
                {
                    vRIdDup.Add(S57Tree.VRIDS[v]);
                }

                S57Tree.Errors.Add(new DuplicateNodes()
                {
                    SpecialTitle = "CoincidentPoint",
                    VRID = vRID,
                    VRIDRelatedObjects =vRIdDup
                });
            }

            return true;
        }
    }
}
