/*
 * Handles segment-pair overlaps reported by a NetTopologySuite monotone-chain query between the
 * lines of two vector records. For each pair, it takes the shorter segment and checks whether both
 * of its endpoints lie closer than d to the longer one, with the planar distance passed through
 * Geo.Distance. When they do, the shorter segment's start index is appended to ProblemSegments
 * under the RCID of its record and then the RCID of the other. The dictionary is supplied by the
 * caller and filled in place.
 */
using NetTopologySuite.Geometries;

namespace S57Lib.MonotoneChainDir
{
    class VRIDMonotoneChainOverlapAction : NetTopologySuite.Index.Chain.MonotoneChainOverlapAction
    {
        public static int count = 0;

        private readonly Object.Spatial.VRID VRID;
        private readonly Object.Spatial.VRID VRID1;
        private readonly Dictionary<uint, Dictionary<uint, List<int>>> ProblemSegments;
        private const double d = 0.05;
        private readonly Geomery.Geo Geo;

        public VRIDMonotoneChainOverlapAction(Object.Spatial.VRID vRID, Object.Spatial.VRID vRID1, Dictionary<uint, Dictionary<uint, List<int>>> problemSegments, Geomery.Geo geo)
        {
            VRID = vRID;
            VRID1 = vRID1;
            ProblemSegments = problemSegments;
            Geo = geo;
        }

        public override void Overlap(NetTopologySuite.Index.Chain.MonotoneChain mc1, int start1, NetTopologySuite.Index.Chain.MonotoneChain mc2, int start2)
        {
            // overlapSeg1 and overlapSeg2 are reusable segment fields of the base class,
            // overwritten on every call.
            mc1.GetLineSegment(start1, ref overlapSeg1);
            mc2.GetLineSegment(start2, ref overlapSeg2);

            // Equal lengths take this branch, so the segment from mc1 is the one recorded.
            if (overlapSeg1.Length <= overlapSeg2.Length)
            {
                if (Geo.Distance(overlapSeg2.Distance(overlapSeg1.P0)) < d && Geo.Distance(overlapSeg2.Distance(overlapSeg1.P1)) < d)
                {
                    // The code files start1 under VRID.RCID and start2 under VRID1.RCID, so mc1 is
                    // expected to carry VRID's line and mc2 VRID1's.
                    if (!ProblemSegments.ContainsKey(VRID.RCID))
                    {
                        ProblemSegments[VRID.RCID] = new Dictionary<uint, List<int>>();
                    }
                    var dict = ProblemSegments[VRID.RCID];
                    if (!dict.ContainsKey(VRID1.RCID))
                    {
                        dict[VRID1.RCID] = new List<int>();
                    }
                    // There is no duplicate check, so a segment reported again is appended again.
                    dict[VRID1.RCID].Add(start1);
                }
            }
            else
            {
                //overlapSeg2.Length > overlapSeg1.Length
                if (Geo.Distance(overlapSeg1.Distance(overlapSeg2.P0)) < d && Geo.Distance(overlapSeg1.Distance(overlapSeg2.P1)) < d)
                {
                    if (!ProblemSegments.ContainsKey(VRID1.RCID))
                    {
                        ProblemSegments[VRID1.RCID] = new Dictionary<uint, List<int>>();
                    }
                    var dict = ProblemSegments[VRID1.RCID];
                    if (!dict.ContainsKey(VRID.RCID))
                    {
                        dict[VRID.RCID] = new List<int>();
                    }
                    dict[VRID.RCID].Add(start2);
                }
            }
        }
    }
}
