/*
 * Validates an area feature record against its spatial pointers and builds its NetTopologySuite
 * polygon. CheckFsptsFeatures checks each pointer's MASK, ORNT and USAG codes, checks the record
 * type it names, and reports edges referenced more than once. CheckGeometry relies on
 * GetBoundaries to split the pointers into one exterior ring and a list of interior rings. It then
 * checks ring orientation, builds the polygon and, when NetTopologySuite finds it invalid,
 * searches for the cause. Every method reads the shared fRID and its S57Tree.VRIDS lookup and
 * appends findings to fRID.Errors rather than stopping at the first one.
 */
using NetTopologySuite.Algorithm;
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Valid;
using S57Lib.Object.Feature;
using S57Lib.Object.FeatureError;
using S57Lib.Object.FeatureError.AreaError;
using S57Lib.Object.Spatial;
using S57Lib.XmlGeometry;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.Object.FeatureAnalizer
{
    /// <summary>
    /// Area-specific version of the base analyzer's pointer and geometry checks; all state comes
    /// from the fRID given to the base constructor.
    /// </summary>
    public class AAnalizer : FRIDAnalizer
    {
        public AAnalizer(FRID fRID) : base(fRID)
        {
        }

        /// <summary>
        /// Acheck if the inormation about the curve in the feature is OK
        /// </summary>
        /// <returns></returns>
        public override bool CheckFsptsFeatures()
        {
            // Stays true unless some pointer has ORNT N, USAG N or a name that is not an edge
            // (VE). An invalid MASK, or an invalid ORNT other than N, only records an error and
            // leaves the flag alone.
            bool isSomeFsptsOK = true;
            foreach (FSPT fSPT in fRID.FSPTS)
            {
                if (!CheckMASK(fSPT))
                {
                    fRID.Errors.Add(new InvalidMASKFeatureArea() { FRID = fRID, Value = (int)fSPT.MASK });
                }
                if (!CheckORNT(fSPT))
                {
                    // ORNT N gets no InvalidORNT error of its own; clearing the flag makes it
                    // surface as NoFeatureGeom at the end instead.
                    if (fSPT.ORNT != ORNT.N)
                    {
                        fRID.Errors.Add(new InvalidORNTFeatureArea() { FRID = fRID, Value = (int)fSPT.ORNT });
                    }
                    if (fSPT.ORNT == ORNT.N)
                    {
                        isSomeFsptsOK = false;
                    }
                }
                if (!CheckUSAG(fSPT))
                {
                    fRID.Errors.Add(new InvalidUSAGFeatureArea() { FRID = fRID, Value = (int)fSPT.USAG });
                    if (fSPT.USAG == USAG.N)
                    {
                        isSomeFsptsOK = false;
                    }
                }
                if (fSPT.NAME.RCNM != RCNM.VE)
                {
                    isSomeFsptsOK = false;
                }
            }
            // A duplicate edge reference returns false at once, so NoFeatureGeom is not added in
            // that case even if the flag was cleared.
            List<NAME> duplicates = GetFSTPSDublicates(RCNM.VE);
            if (duplicates.Count > 0)
            {
                fRID.Errors.Add(new CurveRefMoreThanOnce() { FRID = fRID, VRIDRelatedObjects = GetVRIDS(duplicates) });
                return false;
            }
            if (!isSomeFsptsOK)
            {
                fRID.Errors.Add(new NoFeatureGeom() { FRID = fRID });
            }
            return isSomeFsptsOK;
        }

        /// <summary>
        /// Collects, for each ring, every record named by the VRPTs of its edges, keyed by NAME,
        /// and returns the records found in both. For example, ring1 edges reaching nodes A and B
        /// and ring2 edges reaching B and C give {B}. Returns null if either ring or its FSPTS list
        /// is null.
        /// </summary>
        private SortedDictionary<NAME, VRID> SharedNodes(LinearRingFSPTS ring1, LinearRingFSPTS ring2)
        {
            if (ring1 == null || ring2 == null)
            {
                return null;
            }
            if (ring1.FSPTS == null || ring2.FSPTS == null)
            {
                return null;
            }
            SortedDictionary<NAME, VRID> vrids1 = new SortedDictionary<NAME, VRID>();
            foreach (FSPT fSPT in ring1.FSPTS)
            {
                foreach (VRPT vRPT in fRID.S57Tree.VRIDS[fSPT.NAME].VRPTS)
                {
                    vrids1[vRPT.NAME] = fRID.S57Tree.VRIDS[vRPT.NAME];
                }
            }
            SortedDictionary<NAME, VRID> vrids2 = new SortedDictionary<NAME, VRID>();
            foreach (FSPT fSPT in ring2.FSPTS)
            {
                foreach (VRPT vRPT in fRID.S57Tree.VRIDS[fSPT.NAME].VRPTS)
                {
                    vrids2[vRPT.NAME] = fRID.S57Tree.VRIDS[vRPT.NAME];
                }
            }
            SortedDictionary<NAME, VRID> shared = new SortedDictionary<NAME, VRID>();
            foreach (KeyValuePair<NAME, VRID> pair in vrids2)
            {
                if (vrids1.ContainsKey(pair.Key))
                {
                    shared[pair.Key] = vrids1[pair.Key];
                }
            }
            return shared;
        }

        /// <summary>
        /// Check the geometry of the feature. 
        /// Is some error, it is added to this.Feature.Errors
        /// </summary>
        /// <returns></returns>
        public override bool CheckGeometry()
        {
            // Only a GetBoundaries failure makes this return false; every later problem is
            // recorded in fRID.Errors, and the method still returns true.
            if (!GetBoundaries(out LinearRingFSPTS r1, out List<LinearRingFSPTS> ringsInt))
            {
                return false;
            }
            // After the ORNT reversal done in GetBoundaries, the code expects the outer ring
            // clockwise and interior rings counter-clockwise; each rule it breaks is reported.
            if (Orientation.IsCCW(r1.LinearRing.Coordinates))
            {
                fRID.Errors.Add(new OuterRingCounterClockwise(r1.FSPTS) { FRID = fRID });
            }
            List<FRID> interirRingCounterClockwiseToXml = new List<FRID>();
            foreach (LinearRingFSPTS ringInref in ringsInt)
            {
                if (!Orientation.IsCCW(ringInref.LinearRing.Coordinates))
                {
                    // Each wrongly oriented interior ring adds one clone placed at its centroid;
                    // all of them go into a single error after the loop.
                    interirRingCounterClockwiseToXml.Add(fRID.CloneForXml(ringInref.LinearRing.Centroid.Coordinate));
                }
                if (ringInref.IsExterior())
                {
                    // A ring in the interior list for which IsExterior is true and which touches
                    // the outer ring is reported as a self-intersection, placed at the centroid of
                    // the shared geometry.
                    if (r1.LinearRing.Intersects(ringInref.LinearRing))
                    {
                        Geometry inter = r1.LinearRing.Intersection(ringInref.LinearRing);
                        fRID.Errors.Add(new RingSelfIntersects() { FRID = fRID.CloneForXml(inter.Centroid.Coordinate) });
                    }
                }
            }
            if (interirRingCounterClockwiseToXml.Count > 0)
            {
                fRID.Errors.Add(new AreaInteriorBoundaryOrientation() { FRIDS = new Tuple<FRID, List<FRID>>(fRID, interirRingCounterClockwiseToXml) });

            }
            Polygon feature = null;
            // Every interior ring becomes a hole, in the order GetBoundaries produced them.
            if (ringsInt.Count > 0)
            {
                feature = 
                    new Polygon(r1.LinearRing, ringsInt.Select(i => i.LinearRing).ToArray());
            }
            else
            {
                feature = new Polygon(r1.LinearRing);
            }
            // Two rings meet acceptably when they do not touch or touch at a single point. A
            // shared segment, or touching at two nodes (a MultiPoint), fails.
            bool ValidIntersection(LinearRing lr1, LinearRing lr2)
            {
                Geometry interseect = lr1.Intersection(lr2);
                if (interseect.IsEmpty || interseect is Point)
                {
                    return true;
                }
                return false;
            }
            // The diagnosis below only runs for a polygon NetTopologySuite calls invalid. Each
            // finding sets isError, which decides whether an unexplained invalidity throws at the
            // end.
            if (!feature.IsValid)
            {
                bool isError = false;
                // The inner loop visits every j other than i, so each pair of interior rings is
                // tested in both orders, and a bad pair adds its AreaBoundaryIntersection twice.
                for (int i = 0; i < ringsInt.Count; i++)
                {
                    if (!ValidIntersection(ringsInt[i].LinearRing, r1.LinearRing))
                    {
                        SortedDictionary<NAME, VRID> shared = SharedNodes(ringsInt[i], r1);
                        // The boundary error naming shared nodes is added only when the two rings
                        // share at least one node record, but isError is set either way.
                        if (shared.Count > 0)
                        {
                            fRID.Errors.Add(new AreaBoundaryIntersection(r1.FSPTS, ringsInt[i].FSPTS) { FRID = fRID, VRIDRelatedObjects = shared.Select(sn => sn.Value).ToList(), SpecialTitle = "OuterInnerRingsShareMultPoints" });
                        }
                        isError = true;
                    }
                    for (int j = 0; j < ringsInt.Count; j++)
                    {
                        if (j != i)
                        {
                            if (!ValidIntersection(ringsInt[j].LinearRing, ringsInt[i].LinearRing))
                            {
                                fRID.Errors.Add(new AreaBoundaryIntersection(ringsInt[i].FSPTS, ringsInt[j].FSPTS));
                                isError = true;
                            }

                        }
                    }
                }
                if (feature.Holes?.Count() > 0)
                {
                    Polygon shell = new Polygon(feature.Shell);
                    List<Polygon> holes = new List<Polygon>();
                    // The holes list is filled inside this loop, so after the break it holds holes
                    // only up to the first uncovered one. The overlap search that follows sees
                    // only those holes.
                    foreach (LinearRing linearRingHole in feature.Holes)
                    {
                        Polygon holePolygon = new Polygon(linearRingHole);
                        holes.Add(holePolygon);
                        if (!shell.Covers((Geometry)linearRingHole))
                        {
                            isError = true;
                            // When the hole reaches outside the shell, the part outside (hole
                            // minus shell) is turned into point records by GetPartArea. Otherwise
                            // a single point at the hole's centroid marks the error.
                            if (holePolygon.Overlaps(shell) || holePolygon.Covers(shell))
                            {
                                Geometry dif = holePolygon.Difference(shell);
                                GeometryPartOfArea partOfArea = new GeometryPartOfArea();
                                partOfArea.GetPartArea(fRID, dif, out List<FRID> frids, out List<VRID> vrids);
                                fRID.Errors.Add(new InnerRingNotCoveredByOuter() { FRIDS = new Tuple<FRID, List<FRID>>(fRID, frids)});
                            }
                            else
                            {
                                fRID.Errors.Add(new InnerRingNotCoveredByOuter() { FRID = fRID.CloneForXml(holePolygon.Centroid.Coordinate) });
                            }
                            break;
                        }

                    }
                    bool intersectrfound = false;
                    List<FRID> innerIntersectsToXml = new List<FRID>();
                    // Pairs are tested once each (j > i), and the search stops at the first pair
                    // that nests or overlaps, so at most one pair's intersection is reported.
                    for (int i = 0; i < holes.Count; i++)
                    {
                        for (int j = i + 1; j < holes.Count; j++)
                        {
                            if (holes[i].Within(holes[j]) || holes[j].Within(holes[i]) || holes[i].Overlaps(holes[j]))
                            {
                                Geometry difference = holes[i].Intersection(holes[j]);
                                GeometryPartOfArea partOfArea = new GeometryPartOfArea();
                                partOfArea.GetPartArea(fRID, difference, out List<FRID> frids, out List<VRID> vrids);
                                innerIntersectsToXml.AddRange(frids);
                                intersectrfound = true;
                                isError = true;
                                break;
                            }
                        }
                        if (intersectrfound)
                        {
                            break;
                        }
                    }
                    if (intersectrfound)
                    {
                        fRID.Errors.Add(new InnerRingsIntersect() { FRIDS = new Tuple<FRID, List<FRID>>(fRID, innerIntersectsToXml) });
                    }
                }
                // isError is set for any non-simple polygon. Locations are listed only when the
                // exterior ring itself is not simple.
                if (!feature.IsSimple)
                {
                    if (!feature.ExteriorRing.IsSimple)
                    {
                        IsSimpleOp simpleOp = new IsSimpleOp(feature.ExteriorRing);
                        // FindAllLocations makes NonSimpleLocations hold every self-intersection
                        // point rather than only the first, giving one clone per point.
                        simpleOp.FindAllLocations = true;
                        if (!simpleOp.IsSimple())
                        {
                            List<FRID> exteriorIsNotSimpleToXml = new List<FRID>();
                            foreach (Coordinate coordinate in simpleOp.NonSimpleLocations)
                            {
                                FRID pOint = this.fRID.CloneForXml(coordinate);
                                exteriorIsNotSimpleToXml.Add(pOint);
                            }
                            fRID.Errors.Add(new RingSelfIntersects() { FRIDS = new Tuple<FRID, List<FRID>>(fRID, exteriorIsNotSimpleToXml) });
                        }
                    }
                    isError = true;
                }
                if (!isError)
                {
                    // An invalid polygon for which none of the checks above found a cause ends
                    // CheckGeometry with this exception instead of a return value.
                    throw new NotImplementedException();
                }
            }
            // The polygon is stored even when errors were recorded above.
            fRID.Geometry = feature;
            return true;
        }


        public bool GetBoundaries(out LinearRingFSPTS exterior, out List<LinearRingFSPTS> interiors)
        {
            exterior = null;
            interiors = null;
            int firstExterior = fRID.FSPTS.FindIndex(f => f.USAG == USAG.E || f.USAG == USAG.C);
            int lastExterior = fRID.FSPTS.FindLastIndex(f => f.USAG == USAG.E || f.USAG == USAG.C);
            int firstInterior = fRID.FSPTS.FindIndex(f => f.USAG == USAG.I);
            if ((firstInterior >= 0 && firstExterior < 0)
                || (firstInterior >= 0 && firstExterior > firstInterior))
            {
                if (fRID.FSPTS[0].USAG != USAG.E && fRID.FSPTS[0].USAG != USAG.C)
                {
                    fRID.Errors.Add(new InteriorBndRefFirst() { FRID = fRID });
                }
                fRID.Errors.Add(new NoFeatureGeom() { FRID = fRID }); ;
                return false;
            }
            if (firstInterior >= 0 && lastExterior > firstInterior)
            {
                fRID.Errors.Add(new ExteriorBndRefAfterInt() { FRID = fRID });
                fRID.Errors.Add(new NoFeatureGeom() { FRID = fRID });
                return false;
            }
            if (lastExterior < 0)
            {
                return false;
            }
            List<FSPT> line = null;
            // First pass over non-interior pointers. The first closed edge seen before any open
            // edge becomes the exterior, and any later closed edge goes to interiors. All open
            // edges are gathered into one chain, node geometries are skipped, and any other
            // geometry type ends with false and no error.
            var fsptList = fRID.FSPTS.Where(f => f.USAG != USAG.I && f.USAG != USAG.N).ToList();
            interiors = new List<LinearRingFSPTS>();
            foreach (var fspt in fsptList)
            {
                VRID vrid = fRID.S57Tree.VRIDS[fspt.NAME];
                if (vrid.Geometry is LinearRing externRing)
                {
                    if (exterior == null && line == null)
                    {
                        // ORNT R reverses the stored ring so its coordinate order follows the
                        // pointer's direction, which the orientation checks in CheckGeometry
                        // depend on.
                        exterior = new LinearRingFSPTS() { FSPTS = new List<FSPT>() { fspt }, LinearRing = fspt.ORNT == ORNT.R ? (LinearRing)externRing.Reverse() : externRing };
                    }
                    else
                    {
                        interiors.Add(new LinearRingFSPTS() { FSPTS = new List<FSPT>() { fspt }, LinearRing = fspt.ORNT == ORNT.R ? (LinearRing)externRing.Reverse() : externRing });
                    }
                }
                else if (vrid.Geometry is LineString ls)
                {

                    if (line == null)
                    {
                        line = new List<FSPT>();
                    }
                    line.Add(fspt);
                }
                else
                {
                    if (vrid.Geometry is Point)
                    {
                        continue;
                    }
                    return false;
                }
            }
            // Only when no closed edge became the exterior does the open chain become the
            // exterior, and it must pass LinearRingFSPTS.CheckGeometry. If a closed edge was
            // taken, open E/C edges gathered here are dropped by the reset of line below.
            if (exterior == null)
            {
                if (line != null)
                {
                    exterior = new LinearRingFSPTS() { FSPTS = line };
                    if (!exterior.CheckGeometry(fRID))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            // Second pass over interior pointers. Each closed edge is its own ring, while open
            // edges are chained until IsClosed reports the chain closed.
            fsptList = fRID.FSPTS.Where(f => f.USAG == USAG.I).ToList();
            line = null;
            foreach (var fspt in fsptList)
            {
                VRID vrid = fRID.S57Tree.VRIDS[fspt.NAME];
                if (vrid.Geometry is LinearRing internalRing)
                {
                    interiors.Add(new LinearRingFSPTS() { FSPTS = new List<FSPT>() { fspt }, LinearRing = fspt.ORNT == ORNT.R ? (LinearRing)internalRing.Reverse() : internalRing });
                }
                else if (vrid.Geometry is LineString ls)
                {
                    if (line == null)
                    {
                        line = new List<FSPT>();
                    }
                    line.Add(fspt);
                    // Open interior edges are gathered until the chain closes and then start a new
                    // ring. Edges left in an unclosed chain at the end form one more ring, whose
                    // geometry check follows below.
                    if (IsClosed(line))
                    {
                        interiors.Add(new LinearRingFSPTS() { FSPTS = line });
                        line = null;
                    }
                }
                else
                {
                    // Any geometry other than a ring or line, including a node, ends the interior
                    // pass with false.
                    return false;
                }
            }

            if (line != null)
            {
                interiors.Add(new LinearRingFSPTS() { FSPTS = line });
            }

            // Every interior, including single closed edges, must pass CheckGeometry, and the
            // first failure returns false. An exterior taken from a closed edge is not checked
            // here.
            foreach (var interior in interiors)
            {
                if (!interior.CheckGeometry(fRID))
                {
                    return false;
                }
            }
            return true;
        }

        public override bool CheckMASK(FSPT fSPT)
        {
            // Accepted mask codes for area pointers: M, S and N.
            return fSPT.MASK == MASK.M || fSPT.MASK == MASK.S || fSPT.MASK == MASK.N;
        }

        public override bool CheckORNT(FSPT fSPT)
        {
            // Area pointers must be forward or reverse; N is rejected.
            return fSPT.ORNT == ORNT.F || fSPT.ORNT == ORNT.R;
        }

        public override bool CheckUSAG(FSPT fSPT)
        {
            // Accepted usage codes: exterior (E), exterior truncated (C) and interior (I).
            return fSPT.USAG == USAG.E || fSPT.USAG == USAG.C || fSPT.USAG == USAG.I;
        }

        /// <summary>
        /// A chain is closed when the start of its first edge, taken in its travel direction,
        /// equals the end of its last. For example, e1 F (A to B), then e2 R (stored C to B,
        /// travelled B to C), then e3 F (C to A) gives p1 = A and p2 = A.
        /// </summary>
        private bool IsClosed(List<FSPT> fSPTs)
        {
            // Fewer than two edges is never closed, so a single open edge cannot form a ring on
            // its own here.
            if (fSPTs.Count > 1)
            {
                VRID first = this.fRID.S57Tree.VRIDS[fSPTs[0].NAME];
                VRID last = this.fRID.S57Tree.VRIDS[fSPTs[fSPTs.Count - 1].NAME];
                Point p1;

                if (first.Geometry is LineString line1)
                {
                    if (fSPTs[0].ORNT == ORNT.F)
                    {
                        p1 = line1.StartPoint;
                    }
                    else
                    {
                        p1 = line1.EndPoint;
                    }

                }
                else
                {
                    return false;
                }
                Point p2;
                if (last.Geometry is LineString line2)
                {
                    if (fSPTs[fSPTs.Count - 1].ORNT == ORNT.F)
                    {
                        p2 = line2.EndPoint;
                    }
                    else
                    {
                        p2 = line2.StartPoint;
                    }
                }
                else
                {
                    return false;
                }
                // Only the two end points are compared; the joints between middle edges are not
                // checked.
                return p1.Equals(p2);
            }
            return false;
        }

    }
}
