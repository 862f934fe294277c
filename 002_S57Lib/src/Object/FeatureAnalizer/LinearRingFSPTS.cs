/*
 * Holds the edge pointers of one area ring and turns them into a validated closed ring.
 * CheckGeometry builds the LinearRing from the edges when none was set and reports a RingNotClosed
 * error when the first and last edges do not meet at one node. For an invalid ring it records
 * every self-intersection point. IsExterior tells an outer ring from a hole by the usage codes of
 * its pointers.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Valid;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.Object.FeatureError;
using S57Lib.Object.FeatureError.AreaError;
using S57Lib.Object.Spatial;

namespace S57Lib.Object.FeatureAnalizer
{
    public class LinearRingFSPTS
    {
        /// <summary>
        /// When this is set before CheckGeometry, assembly from FSPTS is skipped and only the
        /// validity check runs.
        /// </summary>
        public LinearRing LinearRing { get; set; }
        /// <summary>
        /// Pointers in ring order; every name must resolve in the record's VRIDS, since lookups use
        /// the indexer.
        /// </summary>
        public List<FSPT> FSPTS { get; set; } = new List<FSPT>();
        public bool CheckGeometry(FRID fRID)
        {
            #region GeometryCheckSection

            if (this.LinearRing == null)
            {
                Coordinate[] res = null;
                bool result = true;
                foreach (var fspt in FSPTS)
                {
                    var curve = fRID.S57Tree.VRIDS[fspt.NAME];
                    if (curve.Geometry is LineString linestring)
                    {
                        Coordinate[] coords = linestring.Coordinates;
                        if (res == null)
                        {
                            res = new Coordinate[coords.Length];
                            Array.Copy(coords, res, coords.Length);
                            if (fspt.ORNT == ORNT.R) Array.Reverse(res);
                        }
                        else 
                        {
                            // Edges are joined as for line features, with each later edge losing
                            // the point it shares with the previous one. Unlike there, an
                            // orientation other than F or R is appended like a forward edge rather
                            // than skipped.
                            if (fspt.ORNT == ORNT.F)
                            {
                                int i = res.Length;
                                Array.Resize(ref res, res.Length + coords.Length - 1);
                                Array.Copy(coords, 1, res, i, coords.Length - 1);
                            }
                            else if (fspt.ORNT == ORNT.R)
                            {
                                int i = res.Length;
                                Array.Resize(ref res, res.Length + coords.Length - 1);
                                Array.Copy(coords, 0, res, i, coords.Length - 1);
                                Array.Reverse(res, i, coords.Length - 1);
                            }
                            else
                            {
                                int i = res.Length;
                                Array.Resize(ref res, res.Length + coords.Length - 1);
                                Array.Copy(coords, 1, res, i, coords.Length - 1);
                            }
                        }
                    }
                    else
                        return false;
                }
                // Runs before the coordinate tests, so an unclosed ring is reported by node names
                // even though the test below then fails without an error.
                this.CheackRingNotClosed(fRID);

                if (!result)
                    return result;
                // Neither the length test nor the closure test adds an error when it returns
                // false.
                if (res.Length < 3)
                    return false;
                // Closure is judged on x and y only, so differing z values still count as closed.
                if (!res[0].Equals2D(res[res.Length - 1]))
                    return false;
                this.LinearRing = new LinearRing(res);
            }
            // Validity is checked both for rings built here and for rings supplied from outside.
            if (!LinearRing.IsValid) // Кольцо не должно быть самопересекающмся
            {
                // FindAllLocations makes the operation collect every non-simple point, not just
                // the first, and each point becomes a copy of the record placed at that coordinate
                // for the error.
                var geometryCollectionOp = new IsSimpleOp(LinearRing);
                geometryCollectionOp.FindAllLocations = true;
                if (!geometryCollectionOp.IsSimple())
                {
                    var frids = new List<FRID>();
                    foreach (Coordinate coord in geometryCollectionOp.NonSimpleLocations)
                    {
                        frids.Add(fRID.CloneForXml(coord));
                    }
                    fRID.Errors.Add(new RingSelfIntersects { FRIDS = new Tuple<FRID, List<FRID>>(fRID, frids) });
                }
                // An invalid ring fails even when it is simple, and in that case no error is
                // recorded.
                return false;
            }
            #endregion //GeometryCheckSection
            return true;
        }
        /// <summary>
        /// A single pointer with usage E or C marks the whole ring as exterior.
        /// </summary>
        internal bool IsExterior() => FSPTS.FindIndex(f => f.USAG == USAG.E || f.USAG == USAG.C) >= 0;
        private void CheackRingNotClosed(FRID fRID)
        {
            // A single-edge ring is not checked here.
            if (FSPTS.Count > 1)
            {
                NAME firstvrptBname = null;
                var firstvrid = fRID.S57Tree.VRIDS[FSPTS[0].NAME];
                // The ring starts at the first edge's B node, or its E node when reversed, and
                // ends at the last edge's E node, or its B node when reversed. Example: a first
                // edge R with B=n1, E=n2 starts at n2, so the last edge must end at n2.
                if (FSPTS[0].ORNT == ORNT.R)
                {
                    firstvrptBname = firstvrid.VRPTS.Where(v => v.TOPI == TOPI.E).Select(v => v.NAME).FirstOrDefault();
                }
                else
                {
                    firstvrptBname = firstvrid.VRPTS.Where(v => v.TOPI == TOPI.B).Select(v => v.NAME).FirstOrDefault();
                }

                NAME lastvrptEname = null;
                var lastvrid = fRID.S57Tree.VRIDS[FSPTS[FSPTS.Count - 1].NAME];
				if (FSPTS[FSPTS.Count - 1].ORNT == ORNT.R)
				{
					lastvrptEname = lastvrid.VRPTS.Where(v => v.TOPI == TOPI.B).Select(v => v.NAME).FirstOrDefault();
				}
				else
				{
					lastvrptEname = lastvrid.VRPTS.Where(v => v.TOPI == TOPI.E).Select(v => v.NAME).FirstOrDefault();
				}
                // If either end node is missing, no error is raised; names are compared with
                // NAME's Equals, and both must resolve in VRIDS for the error.
                if (firstvrptBname != null && lastvrptEname != null)
                {
                    if (!firstvrptBname.Equals(lastvrptEname))
                    {
                        var firstvrpt = fRID.S57Tree.VRIDS[firstvrptBname];
                        var lastvrpt = fRID.S57Tree.VRIDS[lastvrptEname];
                        fRID.Errors.Add(new RingNotClosed { FRID = fRID, VRIDRelatedObjects = new List<VRID>() { firstvrpt, lastvrpt } });
                    }
                }
            }
        }
    }
}
