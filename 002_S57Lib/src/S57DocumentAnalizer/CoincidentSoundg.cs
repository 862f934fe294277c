/*
 * Turns the groups of close sounding points in S57Tree.CloseSoundgPoints into CoincidentSoundg
 * errors, one per group that yields anything to report. When the group's key point has no Index,
 * the soundings are handled as whole features and their FRIDs are cloned at each point's
 * coordinate. When it has an Index, the spatial records behind the soundings are cloned at that
 * index instead. DepthPoint carries a NAME, optional index, coordinate and owning sounding feature
 * for one such point.
 */
using S57Lib.Points;
using S57Lib.S57DocumentError;

namespace S57Lib.S57DocumentAnalizer
{
    public class DepthPoint
    {
        public Object.NAME NAME { get; set; }
        /// <summary>
        /// Null for a sounding handled as a whole feature; otherwise the position passed to
        /// CloneForXml when its spatial record is copied.
        /// </summary>
        public int? Index { get; set; }
        public NetTopologySuite.Geometries.Coordinate Coordinate { get; set; }

        public S57Objects.S57Object SOUNDG { get; set; }
    }

    public class CoincidentSoundg : DocumentAnalizer
    {
        public CoincidentSoundg(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            foreach (var s in S57Tree.CloseSoundgPoints)
            {
                // Pure FRID 
                if (!s.Key.Index.HasValue)
                {
                    List<Object.Feature.FRID> Frids = new List<Object.Feature.FRID>();
                    List<Object.Spatial.VRID> vRIDRelatedObjects = new List<Object.Spatial.VRID>();
                    foreach (var f in s.Value)
                    {
                        // Each close point contributes a copy of its FRID fixed to its own
                        // coordinate, so the report shows where each coincident sounding lies.
                        Frids.Add(f.SOUNDG.FRID.CloneForXml(f.Coordinate));
                        if (S57Tree.VRIDS.ContainsKey(f.SOUNDG.FRID.FSPTS[0].NAME))
                        {
                            var v2 = S57Tree.VRIDS[f.SOUNDG.FRID.FSPTS[0].NAME];
                            // Only the first spatial pointer is resolved; a point without an index
                            // is cloned at index 1.
                            var vRID2New = v2.CloneForXml(f.Index.HasValue? f.Index.Value: 1, null);
                            // if VRID not already present, add it
                            if (!vRIDRelatedObjects.Exists(v => v.RCID == vRID2New.RCID))
                            {
                                vRIDRelatedObjects.Add(vRID2New);
                            }
                        }
                    }
                    
                    if (Frids.Count > 0)
                    {
                        // The key's own FRID is appended last, so the list holds every sounding of
                        // the group, while the first item of FRIDS stays the key's uncloned FRID.
                        Frids.Add(s.Key.SOUNDG.FRID.CloneForXml(s.Key.Coordinate));

                        S57Tree.Errors.Add(new S57DocumentError.CoincidentSoundg()
                        {
                            FRIDS = new (s.Key.SOUNDG.FRID, Frids),
                            VRIDRelatedObjects = vRIDRelatedObjects
                        });
                    }
                }
                else
                {
                    // SOUNDG Attached to VRID, that sit on top of each other
                    Object.NAME nameS = s.Key.S57Object.FRID.FSPTS[0].NAME;
                    if (S57Tree.VRIDS.ContainsKey(nameS))
                    {
                        var vM = S57Tree.VRIDS[nameS];
                        // clone the object to ensure the context node for next calculation
                        var vRID = vM.CloneForXml(s.Key.Index.Value, s.Key.Coordinate);
                        List<Object.Spatial.VRID> vRIDS = new List<Object.Spatial.VRID>();
                        foreach (var f in s.Value)
                        {
                            Object.NAME nameF = f.S57Object.FRID.FSPTS[0].NAME;
                            if (S57Tree.VRIDS.ContainsKey(nameF))
                            {
                                // default to the first SOUNDG index
                                int index = f.Index.HasValue? f.Index.Value: 1;
                                // Every related record is cloned with the key's coordinate, not
                                // its own, so all entries refer to the spot where the soundings
                                // coincide.
                                vRIDS.Add(S57Tree.VRIDS[nameF].CloneForXml(index, s.Key.Coordinate));
                            }
                        }

                        // Nothing is reported when none of the close points resolve to a known
                        // spatial record.
                        if (vRIDS.Count > 0)
                        {
                            S57Tree.Errors.Add(new S57DocumentError.CoincidentSoundg()
                            {
                                VRID = vRID,
                                VRIDRelatedObjects = vRIDS,
                            });
                        }
                    }
                }
            }

            return true;
        }
    }
}
