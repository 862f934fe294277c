/*
 * Decides whether two feature records share geometry by comparing the IDs of the edges (VE) they
 * point to, widened by two maps given to the constructor. The second record's edges are first
 * extended with the edges the equal-edge map lists for them. If any edge of the first record
 * overlaps, per the overlap map, one of those, the match is reported as a problem match without a
 * vector list. Otherwise shared edge IDs make a match, and their vector records are looked up in
 * the first record's tree. AddSameEdges grows an edge name list in place from the same equal-edge
 * map.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;

namespace S57Lib.Coincindent
{
    /// <summary>
    /// Проверяет являются ли геометрии объектов идентичными. Учитывает проблемные VRID.
    /// </summary>
    internal class CoincindentWithProblemVRID : ICoincindent
    {
        /// <summary>
        /// Порождающие линии равны на приближенном отрезке у левой и правой вершин.
        /// ...................
        /// . . . . . . . . . .
        /// . .......... . . . .
        /// . .________. . . . .
        /// 
        /// Строки эквивалентные.
        /// </summary>
        public readonly Dictionary<uint, List<uint>> EqualEdges;

        /// <summary>
        /// Порождающие линии перекрывают друг-друга.
        /// ...................
        /// . . . . . . . . . .
        /// . ...________..... .
        /// . :        : .....:
        /// . :________:
        /// где: : равный чать ребра порождающей линии.
        /// </summary>
        public readonly Dictionary<uint, List<uint>> OverlapsEdges;

        public CoincindentWithProblemVRID(Dictionary<uint, List<uint>> equalEdges, Dictionary<uint, List<uint>> overlapsEdges)
        {
            this.EqualEdges = equalEdges;
            this.OverlapsEdges = overlapsEdges;
        }

        public bool IsCoincindent(FRID fRID, FRID fRID1, out List<VRID> vRIDs, out bool haveProblemVRID)
        {
            haveProblemVRID = false;
            // A record with no spatial pointers never matches, and the problem flag stays false.
            if (fRID.FSPTS == null || fRID1.FSPTS == null)
            {
                vRIDs = null;
                return false;
            }

            // edges IDs this FRID
            List<uint> edgeRCIDs = fRID.FSPTS.Where(f => f.NAME.RCNM == RCNM.VE).Select(f => f.NAME.RCID).ToList();

            // edges IDs FRID1
            List<uint> edgeRCIDs1 = fRID1.FSPTS.Where(f => f.NAME.RCNM == RCNM.VE).Select(f => f.NAME.RCID).ToList();

            // have EqualEdges
            if (EqualEdges.Count > 0)
            {
                List<uint> tmp = new List<uint>();
                foreach (var item in edgeRCIDs1)
                {
                    if (EqualEdges.ContainsKey(item))
                    {
                        tmp.AddRange(EqualEdges[item]);
                    }
                }

                // Mapped IDs are added after the loop so the list is not changed while it is
                // enumerated; duplicates may appear, which the later sort, search and Intersect
                // tolerate.
                edgeRCIDs1.AddRange(tmp);
            }

            // have OverlapsEdges
            if (OverlapsEdges.Count > 0)
            {
                var arrayIDs1 = edgeRCIDs1.ToArray();
                // Array.BinarySearch needs a sorted array, so the widened second-record list is
                // copied and sorted once before the lookups.
                Array.Sort(arrayIDs1);

                foreach (var item in edgeRCIDs)
                {
                    if (OverlapsEdges.ContainsKey(item))
                    {
                        foreach (var item1 in OverlapsEdges[item])
                        {
                            var ix = Array.BinarySearch(arrayIDs1, item1);
                            if (ix >= 0)
                            {
                                // An overlap wins over any exact match: the call returns true with
                                // the flag set, and the vector list is null.
                                vRIDs = null;
                                haveProblemVRID = true;
                                return true;
                            }
                        }
                    }
                }
            }

            // search same edgeRCIDs and edgeRCIDs1
            var find = edgeRCIDs.Intersect(edgeRCIDs1);
            // Intersect yields each shared ID once, so each vector record is added at most once.
            if (find.Any())
            {
                vRIDs = new List<VRID>();
                foreach (var item in find)
                {
                    NAME key = new NAME()
                    {
                        RCNM = RCNM.VE,
                        RCID = item
                    };
                    // Vectors are taken only from the first record's tree; IDs missing there are
                    // skipped, so true can come with an empty list.
                    if (fRID.S57Tree.VRIDS.ContainsKey(key))
                    {
                        vRIDs.Add(fRID.S57Tree.VRIDS[key]);
                    }
                }

                return true;
            }

            vRIDs = null;
            return false;
        }

        public void AddSameEdges(List<NAME> edges)
        {
            var result = new List<NAME>();
            foreach (var edge in edges)
            {
                // Only RCID is used as the key; the RCNM of the incoming name is not checked,
                // while added names are always VE.
                if (EqualEdges.ContainsKey(edge.RCID))
                {
                    foreach (var item in EqualEdges[edge.RCID])
                    {
                        result.Add(new NAME() { RCNM = RCNM.VE, RCID = item });
                    }
                }
            }

            edges.AddRange(result);
        }
    }
}
