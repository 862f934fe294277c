/*
 * Flags obstructions whose stated SOUACC is no better than the accuracy that the enclosing M_QUAL
 * zone's CATZOC allows for their depth. Two filtered lists are built first. Each OBSTRN that has a
 * VALSOU is then tested against every M_QUAL area, and the spatial relation found decides whether
 * only the M_QUAL record is attached or also the overlapping part of the obstruction. All hits for
 * one obstruction are gathered into a single error added to S57Tree.Errors, and the method returns
 * true.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError.OBSTRN;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using Error = S57Lib.Errors.Error;

namespace S57Lib.S57DocumentAnalizer.OBSTRN_NS {
    public class ObstrnSouaccDegradesCatzoc : DocumentAnalizer {
        public ObstrnSouaccDegradesCatzoc(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize() {
            // Only obstructions with a known SOUACC and a non-null, valid geometry take part; a
            // null geometry makes the ?? expression yield false.
            List<S57Objects.OBSTRN> obstrns = (from s in S57Tree.S57Objects.OfType<S57Objects.OBSTRN>()
                                    where s.Attributes.HasKnown(Attr.SOUACC)
                                    where s.FRID.Geometry?.IsValid ?? false
                                    select s).ToList();
            // Quality zones must be area primitives with CATZOC set, since the int cast further
            // down needs a value.
            List<S57Objects.M_QUAL> m_quals = (from s in S57Tree.S57Objects.OfType<S57Objects.M_QUAL>()
                                    where s.FRID.Geometry?.IsValid ?? false
                                    where s.FRID.PRIM == PRIM.A
                                    where s.CATZOC != null
                                    select s).ToList();
            foreach (S57Objects.OBSTRN obstrn in obstrns) {
                // Without VALSOU no depth can be passed to AccuracyOfDepth, so such obstructions
                // produce nothing.
                if (obstrn.VALSOU.HasValue) {
                    List<FRID> relatedObjects = new List<FRID>();
                    foreach (S57Objects.M_QUAL mQual in m_quals) {
                        // The branches follow NetTopologySuite predicates: Within matches a shape
                        // lying wholly inside, Overlaps a same-dimension area partly inside, and
                        // Crosses a line passing through. A shape that only touches the zone
                        // boundary matches none of them and is not reported.
                        if (obstrn.FRID.Geometry.Within(mQual.FRID.Geometry)) {
                            if (Geomery.DepthAccuracy.AccuracyOfDepth( obstrn.VALSOU.Value, (int)mQual.CATZOC, out double accuracy ))
                            if (obstrn.SOUACC >= accuracy) {
                                    relatedObjects.Add(mQual.FRID);
                                }

                        } else if (obstrn.FRID.Geometry.Overlaps(mQual.FRID.Geometry)) {
                            if (Geomery.DepthAccuracy.AccuracyOfDepth( obstrn.VALSOU.Value, (int)mQual.CATZOC, out double accuracy ))
                            if (obstrn.SOUACC >= accuracy) {
                                    // The intersection is handed to GetPartArea, and the FRIDs it
                                    // returns are listed ahead of the M_QUAL record.
                                    var overlapArea = obstrn.FRID.Geometry.Intersection(mQual.FRID.Geometry);
                                    var geometryPartOfArea = new GeometryPartOfArea();
                                    geometryPartOfArea.GetPartArea(obstrn.FRID, overlapArea, out List<FRID> overFrids, out List<VRID> vrids);
                                    relatedObjects.AddRange(overFrids);
                                    relatedObjects.Add(mQual.FRID);
                                }
                        } else if (obstrn.FRID.Geometry.Crosses(mQual.FRID.Geometry)) {
                            if (Geomery.DepthAccuracy.AccuracyOfDepth( obstrn.VALSOU.Value, (int)mQual.CATZOC, out double accuracy ))
                            if (obstrn.SOUACC >= accuracy) {
                                    var overlapArea = obstrn.FRID.Geometry.Intersection(mQual.FRID.Geometry);
                                    // A crossing line uses the line variant, GetPartLine, on the
                                    // same intersection.
                                    var geometryPartOfLine = new GeometryPartOfLine();
                                    geometryPartOfLine.GetPartLine(obstrn.FRID, overlapArea, out List<FRID> overFrids, out List<VRID> vrids);
                                    relatedObjects.AddRange(overFrids);
                                    relatedObjects.Add(mQual.FRID);
                                }
                        }
                    }

                    // One error per obstruction, pairing its FRID with every collected record;
                    // obstructions with no matching zone add nothing.
                    if (relatedObjects.Count > 0) {
                        S57Tree.Errors.Add(new S57DocumentError.OBSTRN.ObstrnSouaccDegradesCatzoc {
                            FRIDS = new Tuple<FRID, List<FRID>>(obstrn.FRID, relatedObjects)
                        });
                    }
                }
            }
            return true;
        }
    }
}
