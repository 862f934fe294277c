/*
 * Finds line features in each group of S57Tree.DuplicateAttrFeatures that meet another line of the
 * same group end to end at a shared node, and records each such feature with its partners as a
 * ChainFeatures error in S57Tree.Errors. Analize compares every ordered pair of lines in a group
 * through their begin/end nodes and attribute comparisons. For matched pairs it measures short
 * segments and shared runs with other edges to drop overlapping pairs. Nodes shared by several
 * partners, and links already reported, are then filtered out. The hasNodes and linkedLines state
 * carries across the outer iterations of one group, so pair order affects results.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError.Lines;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

namespace S57Lib.S57DocumentAnalizer.Lines
{
    /// <summary>
    /// Analyzer over an S57Tree; all work happens in Analize, which only reads the tree and appends
    /// to S57Tree.Errors.
    /// </summary>
    public class ChainFeatures : DocumentAnalizer
    {
        public ChainFeatures(S57Tree s57Tree) : base(s57Tree)
        {
        }

        /// <summary>
        /// Returns true on every path; findings are reported only through S57Tree.Errors, after all
        /// groups are processed.
        /// </summary>
        public override bool Analize()
        {
            // CSCL from DSPM is needed to scale segment lengths below, so without DSPM the check
            // is skipped.
            if (S57Tree.DSPM == null) return true;
            // Limit for a segment length divided by CSCL. At CSCL 50000 a segment counts as short
            // when geo.Distance returns at most 15 (0.0003 × 50000), in whatever units that method
            // uses.
            const double merPsCalt = 0.0003;
            Geo geo = new Geo(S57Tree);
            // Candidate edges (VE records) with valid geometry and at least two coordinates, later
            // tested for shared runs with the compared lines.
            var vrids = S57Tree.VRIDS.Where(vrid => vrid.Key.RCNM == RCNM.VE && vrid.Value.Geometry != null && vrid.Value.Geometry.IsValid && vrid.Value.Geometry.Coordinates != null && vrid.Value.Geometry.Coordinates.Count() >= 2).OrderBy(vrid => vrid.Value.NAME);
            List<S57DocumentError.Lines.ChainFeatures> filterErrors = new List<S57DocumentError.Lines.ChainFeatures>();
            // Features with a primitive other than N that fail ValidPRIM.
            var prims = S57Tree.S57Objects.Where(s => !s.IsProhibited() && s.FRID.PRIM != PRIM.N && !s.ValidPRIM()).ToList();
            List<S57Object> limitPrims;
            // When too many features fail ValidPRIM, only the first 10 in S57Objects order are
            // excluded from pairing. For example, with 12 over the limit, the other 2 are still
            // compared. Otherwise nothing is excluded.
            if (prims.Count > new PRIMType().MaxVldNum)
            {
                limitPrims = prims.GetRange(0, 10);
            }
            else
            {
                limitPrims = new List<S57Object>();
            }
            var limitLines = limitPrims.Select(s => s.FRID.NAME).ToList();
            // All failing features. A line in this list gets B filtered on the short-segment count
            // alone (more than 3 edges).
            var limitPrimLines = prims.Select(s => s.FRID.NAME).ToList();
            foreach (var dulpAttrFeature in S57Tree.DuplicateAttrFeatures)
            {
                // Pairs are formed only inside one duplicate-attribute group, and only from its
                // valid line features.
                var lines = dulpAttrFeature.Where(s => s.FRID.PRIM == PRIM.L).Where(s => s.FRID.Geometry?.IsValid ?? false).ToList();
                // Shared by all A iterations of this group: nodes found with more than one partner
                // are not matched again.
                HashSet<VRID> hasNodes = new HashSet<VRID>();
                // Remembers each reported link's far node of the partner and far end of A, used to
                // suppress a repeated report from the other side.
                List<LinkedLine> linkedLines = new List<LinkedLine>();

                #region 檢測重複要素

                // Each unordered pair is visited once, with A the earlier line.
                for (var a = 0; a < lines.Count - 1; a++)
                {
                    List<NAME> filterAttrLines = new List<NAME>();
                    var fridA = lines[a].FRID;
                    if (S57Tree.FOIDRepeatDic.Keys.Contains(fridA.FOID) || limitLines.Contains(fridA.NAME)) continue;
                    List<NAME> fsptsA = fridA.FSPTS.Select(f => f.NAME).ToList();
                    // node1A and node3A act as the two ends that are matched against B. node2A and
                    // node4A are only passed to EqualATTVS.
                    Node.GetBeginEndNode(fridA, out var node1A, out var node2A, out var node3A, out var node4A);
                    List<Tuple<VRID, S57Object>> xyv = new List<Tuple<VRID, S57Object>>();
                    for (var b = a + 1; b < lines.Count; b++)
                    {
                        var fridB = lines[b].FRID;
                        if (S57Tree.FOIDRepeatDic.Keys.Contains(fridB.FOID) || limitLines.Contains(fridB.NAME)) continue;
                        List<NAME> fsptsB = fridB.FSPTS.Select(f => f.NAME).ToList();
                        // Skips B when every edge of A is also an edge of B.
                        if (!fsptsA.Except(fsptsB).Any()) continue;
                        if (lines[a].IsDublicateClassGeometryGroup(lines[b])) continue;
                        Node.GetBeginEndNode(fridB, out var node1B, out var node2B, out var node3B, out var node4B);
                        var nodesB = Node.GetNodes(fridB);
                        List<VRID> overlapVrids = new List<VRID>();
                        //兩個衝突的物件必須要有相同的屬性
                        if (node1A != null && !hasNodes.Contains(node1A))
                        {
                            // A's first end must coincide with either end of B, and both attribute
                            // comparisons must succeed for the node to count.
                            if (node1A == node1B || node1A == node3B)
                            {
                                if (node2A.EqualATTVS(node2B) && fridB.EqualATTVS())
                                    overlapVrids.Add(node1A);
                            }
                        }

                        // Same test for A's other end. If A is closed, both tests can add the same
                        // node, which Distinct removes later.
                        if (node3A != null && !hasNodes.Contains(node3A))
                        {
                            if (node3A == node1B || node3A == node3B)
                            {
                                if (node4A.EqualATTVS(node2B) && fridB.EqualATTVS())
                                    overlapVrids.Add(node3A);
                            }
                        }

                        if (overlapVrids.Any())
                        {
                            int overlipCount = 0;
                            bool isOverlipA = false;
                            bool isOverlipB = false;
                            List<VRID> vridsA = fsptsA.Select(e => S57Tree.VRIDS[e]).ToList();
                            List<VRID> vridsB = fsptsB.Select(e => S57Tree.VRIDS[e]).ToList();
                            // Each edge contributes at most one short segment, because break
                            // leaves only the coordinate loop.
                            foreach (var vridA in vridsA)
                            {
                                if (vridA.Geometry is LineString lineStringA)
                                    for (var i = 0; i < lineStringA.Coordinates.Count() - 1; i++)
                                    {
                                        double distance = geo.Distance(lineStringA.Coordinates[i], lineStringA.Coordinates[i + 1]);
                                        distance /= S57Tree.DSPM.CSCL;
                                        // Zero-length segments (repeated coordinates) are not
                                        // counted as short.
                                        if (distance != 0 && distance <= merPsCalt)
                                        {
                                            overlipCount++;
                                            isOverlipA = true;
                                            break;
                                        }
                                    }
                            }

                            foreach (var vridB in vridsB)
                            {
                                if (vridB.Geometry is LineString lineStringA)
                                    for (var i = 0; i < lineStringA.Coordinates.Count() - 1; i++)
                                    {
                                        double distance = geo.Distance(lineStringA.Coordinates[i], lineStringA.Coordinates[i + 1]);
                                        distance /= S57Tree.DSPM.CSCL;
                                        if (distance != 0 && distance <= merPsCalt)
                                        {
                                            overlipCount++;
                                            isOverlipB = true;
                                            break;
                                        }
                                    }
                            }

                            bool isOverlip = isOverlipA && isOverlipB;
                            // Counts start at 1 when the feature already has a short segment, so
                            // one more shared edge pushes it above 1.
                            int overlipCountA = isOverlipA ? 1 : 0;
                            int overlipCountB = isOverlipB ? 1 : 0;
                            // The union's bounding box is a cheap prefilter before the
                            // intersections.
                            var unionGeometry = fridA.Geometry.Union(fridB.Geometry);
                            foreach (var varidP in vrids)
                            {
                                VRID vridP = varidP.Value;
                                // Ignores A's and B's own edges and any edge whose envelope lies
                                // fully outside the union's box.
                                if (fsptsA.Contains(varidP.Key) || fsptsB.Contains(varidP.Key) ||
                                    unionGeometry.EnvelopeInternal.MaxX < vridP.Geometry.EnvelopeInternal.MinX ||
                                    unionGeometry.EnvelopeInternal.MaxY < vridP.Geometry.EnvelopeInternal.MinY ||
                                    unionGeometry.EnvelopeInternal.MinX > vridP.Geometry.EnvelopeInternal.MaxX ||
                                    unionGeometry.EnvelopeInternal.MinY > vridP.Geometry.EnvelopeInternal.MaxY)
                                    continue;
                                //檢查參照物件是否重疊，且參照物件與比較物件的交集是線，則增加重疊的條件
                                foreach (var vridA in vridsA)
                                {
                                    // A linear intersection with more than one coordinate means a
                                    // shared run, not just a touching point. Each other edge
                                    // raises the count at most once.
                                    Geometry geometry = vridA.Geometry.Intersection(vridP.Geometry);
                                    if (geometry.OgcGeometryType == OgcGeometryType.LineString ||
                                        geometry.OgcGeometryType == OgcGeometryType.MultiLineString)
                                        if (geometry.Coordinates.Count() > 1)
                                        {
                                            overlipCountA++;
                                            break;
                                        }
                                }

                                foreach (var vridB in vridsB)
                                {
                                    //檢查比較物件是否重疊
                                    Geometry geometry = vridB.Geometry.Intersection(vridP.Geometry);
                                    if (geometry.OgcGeometryType == OgcGeometryType.LineString ||
                                        geometry.OgcGeometryType == OgcGeometryType.MultiLineString)
                                        if (geometry.Coordinates.Count() > 1)
                                        {
                                            overlipCountB++;
                                            break;
                                        }
                                }

                                // Once both counts exceed 1, further edges cannot change any test
                                // below.
                                if (overlipCountA > 1 && overlipCountB > 1)
                                    break;
                            }

                            //重疊的物件如果等於兩個則為錯誤物件
                            int ovCount = 0;
                            // ovCount reaches 2 only when both lines share runs and a short
                            // segment or long line also applies. Example: both have a short
                            // segment (counts 1,1), one edge overlaps both (2,2), and ovCount is
                            // 2.
                            if (overlipCountA > 1 && overlipCountB > 1)
                            {
                                ovCount++;
                            }

                            if (
                                isOverlip ||
                                (overlipCountA > 1 && fridA.Geometry.Coordinates.Count() > 10) ||
                                (overlipCountB > 1 && fridB.Geometry.Coordinates.Count() > 10))
                            {
                                ovCount++;
                            }

                            // Such B partners are excluded from A's report below, but their nodes
                            // still join the node bookkeeping.
                            if (ovCount > 1 || (limitPrimLines.Contains(fridA.NAME) && overlipCount > 3))
                            {
                                filterAttrLines.Add(fridB.NAME);
                            }

                            overlapVrids = overlapVrids.Distinct().ToList();
                            foreach (var overlapVrid in overlapVrids)
                            {
                                // One entry per matched node of A, paired with partner B.
                                xyv.Add(new Tuple<VRID, S57Object>(overlapVrid, lines[b]));
                            }
                        }
                    }

                    if (xyv.Any())
                    {
                        // Entries at nodes of A that several partners touch.
                        var relatedObjects = xyv.GroupBy(p => p.Item1.NAME)
                            .Where(p => p.Count() > 1)
                            .SelectMany(p => p).ToList();
                        // Among those, partners whose edges all lie within A's edges are dropped.
                        foreach (var relatedObject in relatedObjects)
                        {
                            //屬性過濾
                            if (!relatedObject.Item2.FRID.FSPTS.Select(f => f.NAME).ToList()
                                .Except(fsptsA).Any())
                                xyv.Remove(relatedObject);
                        }

                        // Nodes still claimed by several partners go into hasNodes, so later A
                        // lines of this group skip them.
                        foreach (VRID p in xyv.GroupBy(p => p.Item1.NAME)
                            .Where(p => p.Count() > 1)
                            .Select(p => p.First().Item1).ToList())
                        {
                            hasNodes.Add(p);
                        }

                        // Keeps only nodes with exactly one partner.
                        xyv = xyv.GroupBy(p => p.Item1.NAME).Where(p => p.Count() == 1).Select(p => p.First()).ToList();
                        if (xyv.Any())
                        {
                            // Two different partners at A's two ends that also touch each other
                            // form a loop, as with three lines in a triangle. The first entry is
                            // dropped.
                            if (xyv.Count == 2 && !xyv[0].Item2.FRID.NAME.Equals(xyv[1].Item2.FRID.NAME))
                            {
                                Node.GetBeginEndNode(xyv[0].Item2.FRID, out var xyvNode1A, out _, out var xyvNode3A,
                                    out _);
                                Node.GetBeginEndNode(xyv[1].Item2.FRID, out var xyvNode1B, out _, out var xyvNode3B,
                                    out _);
                                if (xyvNode1A != null && (xyvNode1A == xyvNode1B || xyvNode1A == xyvNode3B) ||
                                    xyvNode3A != null && (xyvNode3A == xyvNode1B || xyvNode3A == xyvNode3B))
                                {
                                    xyv.Remove(xyv[0]);
                                }
                            }

                            List<Tuple<VRID, S57Object>> overLinks = new List<Tuple<VRID, S57Object>>();
                            foreach (var item in xyv)
                            {
                                Node.GetBeginEndNode(item.Item2.FRID, out var begine1, out _, out var end1, out _);
                                //相同的節點代表線是封閉線,而封閉線檢測是沒有意義的
                                if (begine1 != null && begine1.Equals(end1)) continue;
                                // For partners whose edges lie within A's, a link already recorded
                                // from the partner's side to a different end of A means the link
                                // is skipped.
                                if (!item.Item2.FRID.FSPTS.Select(f => f.NAME).ToList().Except(fsptsA).Any())
                                {
                                    bool confict = false;
                                    foreach (var linkedLine in linkedLines)
                                    {
                                        if (linkedLine.Node == item.Item1 &&
                                            linkedLine.FRID.NAME.Equals(item.Item2.FRID.NAME) &&
                                            linkedLine.EndNode != node1A &&
                                            linkedLine.EndNode != node3A)
                                        {
                                            confict = true;
                                            break;
                                        }
                                    }

                                    if (confict)
                                        continue;
                                }

                                // Partners marked above as overlapping A are left out of the
                                // report.
                                if (filterAttrLines.Contains(item.Item2.NAME)) continue;
                                overLinks.Add(item);
                            }

                            if (overLinks.Any())
                            {
                                foreach (var overLink in overLinks)
                                {
                                    Node.GetBeginEndNode(overLink.Item2.FRID, out var node1, out var node2,
                                        out var node3, out var node4);
                                    // Node is the partner's end away from the shared node. EndNode
                                    // is A's end away from it. These are what the conflict test
                                    // above compares.
                                    LinkedLine linkedLine = new LinkedLine
                                    {
                                        Node = overLink.Item1 == node1 ? node3 : node1,
                                        EndNode = overLink.Item1 == node1A ? node3A : node1A,
                                        FRID = overLink.Item2.FRID
                                    };
                                    linkedLines.Add(linkedLine);
                                }

                                // One error per A, listing every remaining partner and the node
                                // where each meets A.
                                filterErrors.Add(new S57DocumentError.Lines.ChainFeatures()
                                {
                                    S57Object = lines[a],
                                    RelatedObjects = overLinks.Select(p => p.Item2).ToList(),
                                    VRIDRelatedObjects = overLinks.Select(p => p.Item1).ToList()
                                });
                            }
                        }
                    }
                }

                #endregion
            }

            // Errors are added only after all groups are done.
            foreach (Error error in filterErrors)
            {
                S57Tree.Errors.Add(error);
            }

            return true;
        }
    }
}
