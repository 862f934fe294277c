/*
 * Finds S-57 edges (VE vector records) that run along another edge within a small distance and
 * adds one SegmentsOverlap error for each such edge to S57Tree.Errors. Analize works only on
 * lat/lon data. It skips depth-contour edges that cross areas whose depth range excludes the
 * contour value. It thins both edges, projects them with one shared Mercator transform and walks
 * the outer edge's vertices against each nearby edge. The Find* helpers test one segment, append
 * lat/lon midpoints to a shared list and return whether they did so; the caller then lists the
 * other edge once. badVridName makes sure each pair is compared only once.
 */
using ProjNet.CoordinateSystems.Transformations;
using NetTopologySuite.Geometries;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using Distance = S57Lib.Geomery.Distance;

namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// Анализатор на определение наложения ребер
    /// </summary>
    public class SegmentsOverlapAnalizer : DocumentAnalizer
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="s57Tree"></param>
        public SegmentsOverlapAnalizer(S57Tree s57Tree) : base(s57Tree)
        {
        }

        /// <summary>
        /// Анализ
        /// </summary>
        public override bool Analize()
        {
            // Other coordinate units end the analysis with true and no errors added; the rest of
            // the method treats X/Y as longitude/latitude, because it projects them with
            // LatLonToMercator.
            if (S57Tree.DSPM.COUN != COUN.LL)
            {
                return true;
            }

            // geo is a static field, so it is replaced on every call and read by the per-edge loop
            // below.
            geo = new Geo(S57Tree);

            // d1 gets its real value per edge before the envelope buffer is built. dMin (0.05) is
            // the tolerance, in projected Mercator units, for calling a vertex or segment near the
            // other edge; every Find* helper receives it as accuracyMeter.
            double d1 = 1e-7;
            double dMin = 0.05;
            double accuracyMeter2 = 0.015;
            // cltMin becomes FindReverseOverlap's dMin. It is the radius for matching the segment
            // start to a vertex of the other edge, and the minimum gap a candidate foot must keep
            // from both segment ends.
            const double cltMin = 0.01;

            // Candidate edges are VE records with valid geometry and at least two coordinates,
            // ordered by NAME so the outer and inner loops visit them in the same order. The query
            // is deferred, so it is evaluated again each time it is enumerated.
            var depthContoursVRIDS = S57Tree.VRIDS.Where(vrid =>
                vrid.Key.RCNM == RCNM.VE && vrid.Value.Geometry != null &&
                vrid.Value.Geometry.IsValid &&
                vrid.Value.Geometry.Coordinates != null && vrid.Value.Geometry.Coordinates.Count() >= 2)
                .OrderBy(vrid => vrid.Value.NAME);

            // With no edges there is nothing to compare, and the analysis still reports success.
            if (!depthContoursVRIDS.Any())
            {
                return true;
            }

            // Names of edges used by depth contours that have valid geometry; an edge in this list
            // but not in the next one gets the floating-contour check below.
            var inDepthVRIDnames = S57Tree.S57Objects.OfType<DEPCNT>().Where(m=>m.FRID.Geometry?.IsValid==true).SelectMany(d => d.FRID.FSPTS).Where(f => f.NAME.RCNM == RCNM.VE).Select(f => f.NAME).ToList();
            // Names of edges used by any group-1 object; such edges are never tested against the
            // depth and dredged areas.
            var seaAreaVRIDnames = S57Tree.S57Objects.Where(s => s.FRID.GRUP == 1 && s.FRID.FSPTS != null).SelectMany(d => d.FRID.FSPTS)
                .Where(f => f.NAME.RCNM == RCNM.VE).Select(f => f.NAME).ToList();

            // Group-1 depth areas with both DRVAL1 and DRVAL2 known; the trailing Select(d => d)
            // returns the elements unchanged.
            var inDepthContours = S57Tree.S57Objects.OfType<DEPARE>()
                 .Where(depthArea => depthArea.FRID.GRUP == 1 &&
                     depthArea.Attributes.HasKnown(Attr.DRVAL1) &&
                         depthArea.Attributes.HasKnown(Attr.DRVAL2)).Select(d => d).ToList();

            // Group-1 dredged areas with a known DRVAL1; only this lower bound is compared with a
            // contour value.
            var inDepthContours2 = S57Tree.S57Objects.OfType<DRGARE>()
                .Where(dredgingArea => dredgingArea.FRID.GRUP == 1 &&
                    dredgingArea.Attributes.HasKnown(Attr.DRVAL1)).Select(d => d).ToList();

            // Scale-change areas with valid geometry whose CSCALE differs from the dataset's
            // compilation scale; they can raise the scale used for an edge they cover.
            var mcscls = S57Tree.S57Objects.OfType<M_CSCL>().Where(m => m.FRID.Geometry?.IsValid == true).Where(m => m.CSCALE != S57Tree.DSPM.CSCL).ToList();

            // Edges listed here are skipped as second edges. The list holds the floating contours
            // found below and every outer edge once its comparisons are done.
            var badVridName = new List<NAME>();

            // One Mercator transform, centred on the middle of the edge index bounds, is used for
            // every edge, so the projected coordinates of different edges can be compared with
            // each other.
            transform = Transform.MercatorTransform(S57Tree.EdgesSTRtree.Root.Bounds.Centre.CoordinateValue);
            foreach(var vrid in depthContoursVRIDS)
            {
                // koef converts a distance measured by geo.Distance into coordinate units at this
                // edge. c1 lies 1.0 above c0 in Y, so c0.Distance(c1) is 1 and koef = 1 /
                // geo.Distance(c0, c1). If that call returns 111000, koef is about 9.0e-6.
                var c0 = vrid.Value.Geometry.Envelope.Coordinates[0];
                var c1 = new Coordinate
                {
                    X = c0.X,
                    Y = c0.Y + 1.0
                };
                var dist = geo.Distance(c0, c1);
                koef = c0.Distance(c1) / dist;
                //Setting boundary SCALVALUE
                var cscl2 = (int) S57Tree.DSPM.CSCL;
                foreach (var mscl in mcscls)
                    if (cscl2 <= mscl.CSCALE && mscl.FRID.Geometry.Covers(vrid.Value.Geometry))
                        cscl2 = mscl.CSCALE.Value;
                // The scale factor is 0.0003 times the chosen scale, so 1:50000 gives 15; a zero
                // scale falls back to 0.05.
                var scale = 0.0003 * cscl2;
                if (scale == 0)
                    scale = 0.05;
                // d1 and dMinFilter turn 0.05 and 0.01 (in geo.Distance units) into coordinate
                // units using koef. d1 widens the edge envelope for the neighbour search, and
                // dMinFilter is the thinning step used by GetFilteredCoordinates.
                d1 = dMin * koef;
                var dMinFilter = 0.01 * koef;
                // The outer edge's envelope, grown by d1 in lat/lon, is the search window for
                // second edges.
                var boundEnvelope = vrid.Value.Geometry.Envelope.Buffer(d1);

                // Edges of a depth contour that no group-1 object uses are checked against the
                // area values first. If the contour crosses an area whose depth range excludes its
                // VALDCO, the edge goes into badVridName and is skipped entirely, both as outer
                // edge and as second edge.
                if (inDepthVRIDnames.Contains(vrid.Key) && !seaAreaVRIDnames.Contains(vrid.Key))
                {
                    // t72in is every depth contour whose VE pointers include this edge; the first
                    // one supplies the VALDCO value.
                    var t72in = S57Tree.S57Objects.Where(s =>
                        s is DEPCNT && s.FRID.FSPTS != null && s.FRID.FSPTS.Where(f => f.NAME.RCNM == RCNM.VE).Select(
                            f =>
                                f.NAME).Contains(vrid.Key));
                    // The list is never empty here, because inDepthVRIDnames only holds names
                    // taken from DEPCNT pointer lists. When several contours share the edge, the
                    // first one in S57Objects order is used.
                    var depthContour = (DEPCNT) t72in.ToList()[0];

                    // Depth areas whose DRVAL1–DRVAL2 range does not contain the contour value.
                    // For example, VALDCO 10 matches an area of 0–5 or 15–20 but not one of 10–20.
                    var inDepths =
                        inDepthContours.Where(s =>
                        {
                            if (s is DEPARE depthArea)
                            {
                                return depthContour.VALDCO < depthArea.DRVAL1 || depthContour.VALDCO > depthArea.DRVAL2;
                            }

                            return false;
                        });
                    // Dredged areas whose DRVAL1 is greater than the contour value, for example
                    // VALDCO 5 against DRVAL1 7.
                    var inDepths2 =
                        inDepthContours2.Where(s =>
                        {
                            if (s is DRGARE dredgingArea)
                            {
                                return depthContour.VALDCO < dredgingArea.DRVAL1;
                            }

                            return false;
                        });
                    // The dredged-area test runs only when no depth area matched; a hit in either
                    // one marks the edge and skips it.
                    if (CheckFloatingDepcnt(badVridName, vrid, inDepths) ||
                        CheckFloatingDepcnt(badVridName, vrid, inDepths2))
                    {
                        continue;
                    }
                } 
                
                // Thins the edge in lat/lon and then projects it to Mercator. coordinates and crds
                // stay index-aligned, so each projected vertex maps back to its lat/lon point for
                // reporting.
                var coordinates =GetFilteredCoordinates(geo, vrid, dMinFilter);
                var crds = coordinates.Select(crd => Transform.LatLonToMercator(crd, transform)).ToList();
                var geomVrid = new LineString(crds.ToArray());
                // badCoordinates gathers the lat/lon locations of overlaps with any second edge;
                // vridRelatedSecond gathers each second edge that produced one.
                var badCoordinates = new List<Coordinate>();
                var vridRelatedSecond = new List<VRID>();

                // Compares with every other candidate edge. The four checks below reject edges
                // whose envelope does not touch the buffered envelope of the outer edge.
                foreach (var vrid2 in depthContoursVRIDS)
                {
                    if (boundEnvelope.EnvelopeInternal.MaxX < vrid2.Value.Geometry.EnvelopeInternal.MinX)
                        continue;
                    if (boundEnvelope.EnvelopeInternal.MaxY < vrid2.Value.Geometry.EnvelopeInternal.MinY)
                        continue;
                    if (boundEnvelope.EnvelopeInternal.MinX > vrid2.Value.Geometry.EnvelopeInternal.MaxX)
                        continue;
                    if (boundEnvelope.EnvelopeInternal.MinY > vrid2.Value.Geometry.EnvelopeInternal.MaxY)
                        continue;

                    // Uses the same scale choice as for the outer edge, but for vrid2; this value
                    // is what the helpers receive as dMinFilter.
                    var cscl3 = (int) S57Tree.DSPM.CSCL;
                    foreach (var mscl in mcscls)
                        if (cscl3 <= mscl.CSCALE && mscl.FRID.Geometry.Covers(vrid2.Value.Geometry))
                            cscl3 = mscl.CSCALE.Value;
                    scale = 0.0003 * cscl3;
                    if (scale == 0)
                        scale = 0.05;
                    // Projects the second edge the same way; crds2 and coordinates2 are
                    // index-aligned like crds and coordinates.
                    var coordinates2 = GetFilteredCoordinates(geo, vrid2, dMinFilter);
                    var crds2 = coordinates2.Select(crd => Transform.LatLonToMercator(crd, transform)).ToList();
                    var geomVrid2 = new LineString(crds2.ToArray());
                    // vridRelatedFlag stays true until vrid2 is added to vridRelatedSecond, so a
                    // second edge is listed at most once for each outer edge.
                    bool vridRelatedFlag = true;
                    
                    // Skips the edge itself, floating contours, and outer edges already processed,
                    // since those have already been compared with this one.
                    if (vrid2.Key.Equals(vrid.Key) || badVridName.Contains(vrid2.Key))
                        continue;

                    // Edges that share both end points, in the same or reversed direction, and are
                    // both single straight segments coincide completely. The midpoint of the outer
                    // edge is recorded and no vertex walk is done; longer edges with the same ends
                    // go on to the walk.
                    if (crds[0].Equals2D(crds2[0]) && crds[crds.Count - 1].Equals2D(crds2[crds2.Count - 1]) ||
                        crds[0].Equals2D(crds2[crds2.Count - 1]) && crds[crds.Count - 1].Equals2D(crds2[0]))
                    {
                        if (crds.Count == 2 && crds2.Count == 2)
                        {
                            AddBadCoordinate(badCoordinates, vridRelatedSecond, vrid2, vridRelatedFlag, coordinates[0], coordinates[coordinates.Count - 1]);
                            continue;
                        }
                    }

                    // Walk state: cn is the 1-based number of the current vertex after the
                    // increment. pred is the number of the last vertex handled in the near branch,
                    // or -1 after a far vertex. findFlag notes that an overlap was already
                    // recorded in the current near run. crd and crdPred are the previous two
                    // projected vertices, and crdPredBL is the lat/lon point of the previous one.
                    int cn = 0;
                    bool findFlag = false;
                    int pred = -1;
                    Coordinate crdBlPred = null;
                    Coordinate crdPredBL = null;
                    Coordinate crd = null;
                    Coordinate crdPred = null;
                    foreach (var p in crds)
                    {
                        Point p1 = new Point(p);
                        // crdBlPred is the lat/lon point of the current vertex p; it is read
                        // before cn is incremented so that both indexes match.
                        crdBlPred = coordinates[cn];
                        cn++;
                        var distance = p1.Distance(geomVrid2);
                        // p lies within dMin of the second edge.
                        if (distance < dMin)
                        {
                            // The previous vertex was near as well, so the segment crd→p may run
                            // along the second edge.
                            if (pred == cn - 1)
                            {
                                // A segment shorter than dMin is tested directly with
                                // Find2PointOverlap.
                                if (p.Distance(crd) < dMin)
                                {
                                    if (Find2PointOverlap(dMin, scale, geomVrid, geomVrid2, crds2, badCoordinates, crd, p, crdPredBL, crdBlPred, coordinates2))
                                    {
                                        if (vridRelatedFlag)
                                        {
                                            vridRelatedSecond.Add(vrid2.Value);
                                            vridRelatedFlag = false;
                                        }
                                    }
                                }
                                else
                                {
                                    // Handles a longer segment of a two-point outer edge. When its
                                    // end points match the second edge's, the forward test is
                                    // tried and then the reversed one. Otherwise both ends of the
                                    // whole segment are near the second edge, and its midpoint is
                                    // recorded at once.
                                    if (crds.Count == 2)
                                    {
                                        if (crds[0].Equals2D(crds2[0]) && crds[crds.Count - 1].Equals2D(crds2[crds2.Count - 1]) ||
                                            crds[0].Equals2D(crds2[crds2.Count - 1]) && crds[crds.Count - 1].Equals2D(crds2[0]))
                                        {
                                            if (Find2PointOverlap(dMin, scale, geomVrid, geomVrid2, crds2,
                                                badCoordinates, crd, p, crdPredBL, crdBlPred, coordinates2))
                                            {
                                                if (vridRelatedFlag)
                                                {
                                                    vridRelatedSecond.Add(vrid2.Value);
                                                    vridRelatedFlag = false;
                                                }
                                            }
                                            else if (Find2PointReverseOverlap(dMin, scale, crds2,
                                                coordinates2, badCoordinates, crd, p, crdPredBL, crdBlPred))
                                            {
                                                if (vridRelatedFlag)
                                                {
                                                    vridRelatedSecond.Add(vrid2.Value);
                                                    vridRelatedFlag = false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            vridRelatedFlag = AddBadCoordinate(badCoordinates, vridRelatedSecond, vrid2,
                                                vridRelatedFlag, crdPredBL, crdBlPred);
                                        }
                                        // For a two-point edge, p is the last vertex, so setting
                                        // findFlag here stops the closing reverse test after the
                                        // loop.
                                        findFlag = true;
                                    }
                                    else if (Find2PointOverlap(dMin, scale, geomVrid, geomVrid2, crds2, badCoordinates, crd, p, crdPredBL, crdBlPred, coordinates2))
                                    {
                                        if (vridRelatedFlag)
                                        {
                                            vridRelatedSecond.Add(vrid2.Value);
                                            vridRelatedFlag = false;
                                        }
                                        findFlag = true;
                                    }
                                }
                                // Marks p as the end of the current near run, so the next near
                                // vertex continues it.
                                pred = cn;
                            }
                            else if (cn > 1 && !findFlag)
                            {
                                // p is near but the previous vertex was not. FindReverseOverlap
                                // looks for a vertex of the second edge lying along the segment
                                // from p back to crd and pairs it with p's lat/lon point. On
                                // success pred is left unchanged, so the next near vertex starts a
                                // new run; on failure p starts a run.
                                if (FindReverseOverlap(dMin, accuracyMeter2, scale, cltMin, crds2, coordinates2, badCoordinates, p, crd,
                                    crdBlPred))
                                {
                                    if (vridRelatedFlag)
                                    {
                                        vridRelatedSecond.Add(vrid2.Value);
                                        vridRelatedFlag = false;
                                    }
                                    findFlag = true;
                                }
                                else
                                {
                                    pred = cn;
                                }
                            }
                            else
                            {
                                // This is the first vertex, or an overlap was already recorded in
                                // this run, so a run simply starts at p.
                                pred = cn;
                            }
                        }
                        else
                        {
                            // Leaving a near run: the segment from the last near vertex crd to p
                            // is tested with FindReverseOverlap, and any match is paired with
                            // crd's lat/lon point.
                            if (pred == cn - 1)
                            {
                                if (FindReverseOverlap(dMin, accuracyMeter2, scale, cltMin, crds2, coordinates2, badCoordinates, crd, p,
                                    crdPredBL))
                                {
                                    if (vridRelatedFlag)
                                    {
                                        vridRelatedSecond.Add(vrid2.Value);
                                        vridRelatedFlag = false;
                                    }
                                }
                            }
                            else if (cn > 1)
                            {
                                // Both ends are far, but the segment between them may still pass
                                // within dMin of the second edge, for example a long segment
                                // crossing a short edge. In that case the reversed test looks for
                                // second-edge vertices along it.
                                var l = new LineString(new List<Coordinate> { crd, p }.ToArray());
                                if (geomVrid2.Distance(l) < dMin)
                                {
                                    if (Find2PointReverseOverlap(dMin, scale, crds2, coordinates2, badCoordinates,
                                        crd, p, crdPredBL, crdBlPred))
                                    {
                                        if (vridRelatedFlag)
                                        {
                                            vridRelatedSecond.Add(vrid2.Value);
                                            vridRelatedFlag = false;
                                        }
                                    }
                                }
                            }
                            // A far vertex ends any near run.
                            findFlag = false;
                            pred = -1;
                        }
                        // Shifts the sliding window: crd becomes p and crdPredBL its lat/lon
                        // point, for use by the next vertex.
                        crdPred = crd;
                        crd = p;
                        crdPredBL = crdBlPred;
                    }
                    // The walk ended inside a near run with nothing recorded and had at least two
                    // vertices, so the last segment is tested once more, passed as last vertex →
                    // second-to-last vertex.
                    if (pred != -1 && !findFlag && crdPred != null && Find2PointReverseOverlap(dMin, scale, crds2, coordinates2, badCoordinates, crd,
                            crdPred, crdPredBL, crdBlPred))
                    {
                        if (vridRelatedFlag)
                        {
                            vridRelatedSecond.Add(vrid2.Value);
                            vridRelatedFlag = false;
                        }
                    }
                }

                // From now on this edge is skipped as a second edge, so later outer edges do not
                // repeat this pair.
                if(!badVridName.Contains(vrid.Key))
                    badVridName.Add(vrid.Key);
                // Produces one error per outer edge. The points are sorted by X and then Y; the
                // first becomes the error location, and the rest, together with each related
                // second edge, become related objects.
                if (badCoordinates.Any())
                {
                    if (badCoordinates.Count > 1)
                        badCoordinates =
                            badCoordinates.OrderBy(f => f.X).ThenBy(f => f.Y).ToList();
                    var p1 = badCoordinates[0];
                    var badCoordinatesSkip1 = badCoordinates.Skip(1).ToList();
                    var vridRelated = new List<VRID>();
                    foreach (var p2 in badCoordinatesSkip1)
                    {
                        // Each further point is attached to a CloneForXml result of the outer edge
                        // made with that point.
                        vridRelated.Add(vrid.Value.CloneForXml(p2));
                    }
                    vridRelated.AddRange(vridRelatedSecond);

                    S57Tree.Errors.Add(new SegmentsOverlap
                    { VRID = vrid.Value.CloneForXml(p1), VRIDRelatedObjects = vridRelated });
                }
            }

            // The method reports success in every case; its findings are returned only through
            // S57Tree.Errors.
            return true;
        }

        /// <summary>
        /// Returns true as soon as the edge geometry intersects the valid geometry of any of the
        /// given areas, and then records the edge name in badVridName once. Null or invalid area
        /// geometries are ignored, and an empty sequence gives false.
        /// </summary>
        private static bool CheckFloatingDepcnt(List<NAME> badVridName, KeyValuePair<NAME, VRID> vrid, IEnumerable<S57Object> d74)
        {
            bool findFlag = false;

            foreach (var t74 in d74)
            {
                if (t74.FRID.Geometry != null && t74.FRID.Geometry.IsValid)
                {
                    if (!vrid.Value.Geometry.Intersection(t74.FRID.Geometry).IsEmpty)
                    {
                        findFlag = true;
                        break;
                    }
                }
            }
            if (findFlag && !badVridName.Contains(vrid.Key))
                badVridName.Add(vrid.Key);
            return findFlag;
        }

        /// <summary>
        /// koef and geo are set by Analize for the current run and edge. Because they are static,
        /// every instance of the analyser shares them.
        /// </summary>
        static double koef;
        static Geo geo;

        /// <summary>
        /// Decides whether vertex crd (1-based number ii) is used when walking an edge's vertices.
        /// Lists of fewer than three points, the first vertex (crdPred null) and steps of at least
        /// dMinFilter always pass. A shorter step passes only if it is less than 1.6 times the
        /// perpendicular offset from the neighbouring segment. Example: a step of 0.5 with an
        /// offset of 0.4 gives (0.5 − 0.4) / 0.4 = 0.25 &lt; 0.6 and passes, while an offset of 0.1
        /// gives 4 and fails; a zero offset fails.
        /// </summary>
        private static bool CheckDensity(List<Coordinate> coordinates, double dMinFilter, int ii, Coordinate crdPred, Coordinate crd)
        {
            if (crdPred == null || coordinates.Count() < 3)
                return true;

            var density = false;
            double distance = crdPred.Distance(crd);
            if (distance < dMinFilter)
            {
                // crd has a successor, so crdPred's offset is measured from the line crd → next
                // vertex; coordinates[ii] is the vertex after crd because ii is 1-based.
                if (ii < coordinates.Count())
                {
                    GetPerpend(crdPred, out var crd0, crd, coordinates[ii]);
                    var distance0 = crd0.Distance(crdPred);
                    if (distance0 > 0)
                        density = (distance - distance0) / distance0 < 0.6;
                }
                else
                {
                    // crd is the last vertex, so its offset is measured from the line crdPred →
                    // the vertex before crdPred (index ii − 3), which exists because the list has
                    // at least three points.
                    GetPerpend(crd, out var crd0, crdPred, coordinates[ii - 3]);
                    var distance0 = crd0.Distance(crd);
                    if (distance0 > 0)
                        density = (distance - distance0) / distance0 < 0.6;
                }
            }
            else
                return true;

            return density;
        }

        /// <summary>
        /// Appends the midpoint of crdPred and crd and, if flNoRelated2 is still true, lists vrid2
        /// as related. It returns false once vrid2 has been listed, and the caller keeps that value
        /// to avoid listing vrid2 twice.
        /// </summary>
        private static bool AddBadCoordinate(List<Coordinate> badCoordinates, List<VRID> vridRelatedSecond, KeyValuePair<NAME, VRID> vrid2, bool flNoRelated2, Coordinate crdPred, Coordinate crd)
        {
            // The midpoint is taken in whatever units the inputs use; callers pass lat/lon points,
            // so (10, 60) and (10.2, 60.1) give (10.1, 60.05).
            var coordinate = new Coordinate
            {
                X = (crd.X + crdPred.X) * 0.5,
                Y = (crd.Y + crdPred.Y) * 0.5
            };
            badCoordinates.Add(coordinate);

            if (flNoRelated2)
            {
                vridRelatedSecond.Add(vrid2.Value);
                flNoRelated2 = false;
            }

            return flNoRelated2;
        }

        /// <summary>
        /// Mercator transform set by Analize before the edge loop and shared by every instance.
        /// </summary>
        private static ICoordinateTransformation transform;
        /// <summary>
        /// Thins an edge. A two-point edge is returned whole; otherwise the first vertex is kept,
        /// followed by each vertex that lies at least dMin from the last kept one. Example with
        /// dMin 0.01 on points at 0, 0.004, 0.008 and 0.012 along a line: only 0 and 0.012 are
        /// kept.
        /// </summary>
        private static List<Coordinate> GetFilteredCoordinates(Geo geo, KeyValuePair<NAME, VRID> vrid, double dMin)
        {
            if (vrid.Value.Geometry.Coordinates.Count() == 2)
                return vrid.Value.Geometry.Coordinates.ToList();
            var newCoordinates = new List<Coordinate>();
            Coordinate pP = null;
            for (int i = 0; i < vrid.Value.Geometry.Coordinates.Count(); i++)
            {
                Coordinate p = vrid.Value.Geometry.Coordinates[i];
                if (pP == null || pP.Distance(p) >= dMin)
                {
                    newCoordinates.Add(p);
                    pP = p;
                }
            }
            // If every vertex lies within dMin of the first, the original last vertex is appended
            // so the result still has two points and a line can be built.
            if (newCoordinates.Count < 2)
                newCoordinates.Add(vrid.Value.Geometry.Coordinates[vrid.Value.Geometry.Coordinates.Count() - 1]);
            return newCoordinates;
        }

        /// <summary>
        /// Looks for a vertex of the other edge that lies alongside the segment crdPred→crd,
        /// strictly inside it. The first pass finds the vertex nearest to crdPred within dMin; the
        /// second pass excludes it as the shared start. The second pass takes every other vertex
        /// within accuracyMeter of the segment whose foot lies inside the segment and more than
        /// dMin from both ends, and keeps the one whose foot is farthest from crdPred. The midpoint
        /// of its lat/lon point and crdBlPred is added.
        /// </summary>
        private static bool FindReverseOverlap(double accuracyMeter, double accuracyMeter2, double dMinFilter, double dMin, List<Coordinate> coordinates2, List<Coordinate> coordinatesBL2, List<Coordinate> badCoordinates, Coordinate crdPred, Coordinate crd, Coordinate crdBlPred)
        {
            var line = new LineString(new List<Coordinate> { crdPred, crd }.ToArray());

            int cn = 0;
            Coordinate prd = null;
            Coordinate crs = null;
            //Переменные для выбора найденой сгущёнки у границы с наиболее близкой точкой
            double dThresholdNew = 0;
            // dThresholdOld starts large so that any vertex within dMin can win; pred stays 0,
            // which matches no vertex, when none does.
            double dThresholdOld = 1e10;
            int pred = 0;
            foreach (var bl in coordinates2)
            {
                cn++;
                var density = CheckDensity(coordinates2, dMinFilter, cn, prd, bl);
                if (!density)
                {
                    prd = bl;
                    continue;
                }

                // Distance, in projected units, to the segment start; the nearest such vertex is
                // taken as the point the two edges share at that end.
                var distanceB = bl.Distance(crdPred);
                if (distanceB < dMin && distanceB < dThresholdOld)
                {
                    dThresholdOld = distanceB;
                    pred = cn;
                }
                prd = bl;
            }
            prd = null;
            cn = 0;
            foreach (var bl in coordinates2)
            {
                cn++;
                var density = CheckDensity(coordinates2, dMinFilter, cn, prd, bl);
                // Skips vertices rejected by CheckDensity and the start-matching vertex found in
                // the first pass.
                if (!density || cn == pred)
                {
                    prd = bl;
                    continue;
                }
                var point = new Point(bl);

                var distance = point.Distance(line);
                // The foot must lie on the segment itself, not on its extension.
                var professionalBl = GetPerpend(bl, out var professional, crdPred, crd);
                if (professionalBl)
                {
                    var distance3 = crd.Distance(professional);
                    var distance4 = crdPred.Distance(professional);
                    // Example with dMin 0.01: a vertex 0.02 from a 10-unit segment whose foot is 6
                    // from crdPred qualifies, and it replaces an earlier match whose foot was 3
                    // away.
                    if (distance < accuracyMeter && distance3 > dMin && distance4 > dMin && distance4 > dThresholdNew)
                    {
                        dThresholdNew = distance4;
                        // cn is 1-based, so cn − 1 is the same vertex in the lat/lon list.
                        crs = coordinatesBL2[cn - 1];
                    }
                }
                prd = bl;
            }

            // The reported point lies halfway between the matched vertex and the lat/lon point
            // given by the caller.
            if (crs != null)
            {
                var coordinate = new Coordinate
                {
                    X = (crs.X + crdBlPred.X) * 0.5,
                    Y = (crs.Y + crdBlPred.Y) * 0.5
                };
                badCoordinates.Add(coordinate);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Collects the lat/lon points of the other edge's vertices that lie along the segment
        /// crdPred→crd. When at least two are found, it adds the midpoint of each consecutive pair.
        /// The first vertex within accuracyMeter of the segment counts if its perpendicular
        /// distance to the segment's line is also below accuracyMeter. A later one counts only if
        /// it directly follows the previous near vertex and passes CheckDensity. Both it and the
        /// first vertex must project inside the segment, and its foot must lie more than
        /// accuracyMeter from the first vertex's foot.
        /// </summary>
        private static bool Find2PointReverseOverlap(double accuracyMeter, double dMinFilter, List<Coordinate> coordinates2, List<Coordinate> coordinatesBL2, List<Coordinate> badCoordinates, Coordinate crdPred, Coordinate crd, Coordinate crdBLPred, Coordinate crdBL)
        {
            var badCandidate = new List<Coordinate>();
            var line = new LineString(new List<Coordinate> { crdPred, crd }.ToArray());

            int cn = 0;
            // predN is the 1-based number of the last vertex within accuracyMeter; its value of −1
            // before any is found marks the first near vertex.
            int predN = -1;
            Coordinate professional = null;
            Coordinate professional3;
            bool professionalBl = false;
            bool functionalBl;
            Coordinate prd = null;
            foreach (var bl in coordinates2)
            {
                cn++;
                var distance3 = new Point(bl).Distance(line);
                if (distance3 < accuracyMeter)
                {
                    if (predN == -1)
                    {
                        // professional keeps the foot of the first near vertex, and later vertices
                        // are compared with it; professionalBl tells whether that foot lies inside
                        // the segment.
                        professionalBl = GetPerpend(bl, out professional, crdPred, crd);
                        var distance5 = bl.Distance(professional);
                        var coordinate = coordinatesBL2[cn - 1];
                        if (distance5 < accuracyMeter)
                        {
                            badCandidate.Add(coordinate);
                        }
                    }
                    else
                    {
                        if (predN == cn - 1 && CheckDensity(coordinates2, dMinFilter, cn, prd, bl))
                        {
                            functionalBl = GetPerpend(bl, out professional3, crdPred, crd);
                            var distance4 = bl.Distance(professional3);
                            var distance5 = professional.Distance(professional3);
                            if (distance4 < accuracyMeter && professionalBl && functionalBl && distance5 > accuracyMeter)
                            {
                                // minDist1 and minDist2 are the distances from the previous and
                                // the current vertex to the nearer segment end. The candidate is
                                // taken when either is below accuracyMeter or above dMinFilter;
                                // with 0.05 and 15, a vertex 20 units from both ends qualifies.
                                var dist1 = prd.Distance(crd);
                                var dist2 = prd.Distance(crdPred);
                                var minDist1 = Math.Min(dist1, dist2);

                                var dist3 = bl.Distance(crd);
                                var dist4 = bl.Distance(crdPred);
                                var minDist2 = Math.Min(dist3, dist4);

                                if (minDist1 < accuracyMeter
                                     || minDist1 > dMinFilter || minDist2 < accuracyMeter || minDist2 > dMinFilter)
                                    badCandidate.Add(coordinatesBL2[cn - 1]);
                            }
                        }
                    }
                    predN = cn;
                }
                prd = bl;
            }

            // With no candidate, or only one, there is no pair, so nothing is reported.
            if (!badCandidate.Any())
            {
                return false;
            }

            if (badCandidate.Count == 1)
            {
                return false;
            }

            // Adds the midpoints of consecutive candidates; three candidates give two points.
            for (int i = 1; i < badCandidate.Count; i++)
            {
                var coordinate = new Coordinate
                {
                    X = (badCandidate[i - 1].X + badCandidate[i].X) * 0.5,
                    Y = (badCandidate[i - 1].Y + badCandidate[i].Y) * 0.5
                };
                badCoordinates.Add(coordinate);
            }
            return true;
        }

        /// <summary>
        /// Tests the outer segment crdPred→crd against the other edge's segments prd→bl in order.
        /// It stops at the first segment that lies within accuracyMeter of both outer ends and
        /// whose projections onto each other are at least accuracyMeter long. If both ends of one
        /// segment project inside the other, that segment is the overlap; otherwise one end of each
        /// segment bounds the shared part. Each such case records two lat/lon candidates, which
        /// yield one midpoint and true; if no segment qualifies, the result is false.
        /// </summary>
        private static bool Find2PointOverlap(double accuracyMeter, double dMinFilter, Geometry geomVrid, Geometry geomVrid2, List<Coordinate> coordinates2, List<Coordinate> badCoordinates, Coordinate crdPred, Coordinate crd, Coordinate crdBLPred, Coordinate crdBL, List<Coordinate> coordinatesBL2)
        {
            var badCandidate = new List<Coordinate>();
            var line = new LineString(new List<Coordinate> { crdPred, crd }.ToArray());
            int cn = 0;
            // numberBLOldNotLine2 and numberBLOldNotLine1 hold the indexes (0–3, see the arrays
            // below) of the two ends that bound the overlap; the first defaults to 0 if no end
            // scores under the threshold.
            int numberBLOldNotLine2 = 0;
            int numberBLOldNotLine1 = -1;
            var dThresholdOldL = accuracyMeter;
            var dThresholdNewL = 0.0;
            Coordinate crdBLNew = null;

            var p1 = new Point(crd);
            var p2 = new Point(crdPred);

            // Indexes 0 and 1 are the outer segment's ends crdPred and crd, and 2 and 3 are the
            // other segment's ends prd and bl; dist holds each end's distance to the other edge as
            // a whole.
            var dist = new double[4];
            var coordinates = new Coordinate[4];

            coordinates[0] = crdPred;
            coordinates[1] = crd;

            dist[0] = p2.Distance(geomVrid2);
            dist[1] = p1.Distance(geomVrid2);

            Coordinate prd = null;
            foreach (var bl in coordinates2)
            {
                cn++;
                if (cn > 1)
                {
                    // CheckDensity judges bl against prd. When bl fails, prd still moves to bl, so
                    // the next segment starts from it.
                    var density = CheckDensity(coordinates2, dMinFilter, cn, prd, bl);
                    var line2 = new LineString(new List<Coordinate> { prd, bl }.ToArray());
                    if (!density)
                    {
                        prd = bl;
                        continue;
                    }

                    var distanceP1 = p1.Distance(line2);
                    var distanceP2 = p2.Distance(line2);

                    // Both outer ends lie within accuracyMeter of this segment, so the two
                    // segments run close together.
                    if (distanceP1 < accuracyMeter && distanceP2 < accuracyMeter)
                    {
                        // Feet of the outer ends on the other segment's line; buffer1Bl and
                        // buffer2Bl tell whether crd and crdPred fall inside that segment.
                        var buffer1Bl = GetPerpend(crd, out var professionalPart1, bl, prd);
                        var buffer2Bl = GetPerpend(crdPred, out var professionalPart0, bl, prd);
                        var distance3 =  professionalPart0.Distance(professionalPart1);

                        // The outer segment projects to less than accuracyMeter on this segment,
                        // meaning it crosses nearly at right angles or is very short; this is not
                        // an overlap, so the next segment is tried.
                        if (distance3 < accuracyMeter)
                        {
                            prd = bl;
                            continue;
                        }

                        // The same test the other way round: feet of bl and prd on the outer
                        // segment's line, with buffer1 and buffer2 telling whether they fall
                        // inside it.
                        var buffer1 = GetPerpend(bl, out var professionalComEnd1, crd, crdPred);
                        var buffer2 = GetPerpend(prd,  out var professionalComStart1, crd, crdPred);
                        var distance1 = professionalComStart1.Distance(professionalComEnd1);
                        if (distance1 < accuracyMeter)
                        {
                            prd = bl;
                            continue;
                        }

                        // Lines in one place
                        if (buffer1Bl && buffer2Bl)
                        {
                            // The whole outer segment lies along the other one, so its own lat/lon
                            // ends are the candidates.
                            badCandidate.Add(crdBLPred);
                            badCandidate.Add(crdBL);
                            break;
                        }

                        if (buffer1 && buffer2)
                        {
                            // The other segment lies inside the outer one; cn − 1 is bl and cn − 2
                            // is prd in the lat/lon list.
                            badCandidate.Add(coordinatesBL2[cn - 1]);
                            badCandidate.Add(coordinatesBL2[cn - 2]);
                            break;
                        }

                        var p3 = new Point(bl);
                        var p4 = new Point(prd);

                        // Partial overlap: each of the four ends gets its distance to the other
                        // edge as a whole.
                        dist[2] = p4.Distance(geomVrid);
                        dist[3] = p3.Distance(geomVrid);
                        coordinates[2] = prd;
                        coordinates[3] = bl;

                        // Each end is scored by its distance to the other edge plus its distance
                        // to the nearest of the other three ends, and the lowest score under 2 ×
                        // accuracyMeter gives the first bounding end. With accuracyMeter 0.05, an
                        // end scoring 0.01 + 0.03 = 0.04 beats one scoring 0.06.
                        dThresholdOldL = accuracyMeter * 2;

                        for (int i = 0; i < 4; i++)
                        {
                            var minimum = 1e38;
                            for (int j = 0; j < 4; j++)
                            {
                                if (i != j)
                                {
                                    var distance = coordinates[i].Distance(coordinates[j]);
                                    if (distance < minimum)
                                        minimum = distance;
                                }
                            }
                            if (dist[i] + minimum < dThresholdOldL)
                            {
                                dThresholdOldL = dist[i] + minimum;
                                numberBLOldNotLine2 = i;
                            }
                        }

                        // Records the chosen end's lat/lon point and keeps its projected point in
                        // crdBLNew for the distance comparisons below.
                        switch (numberBLOldNotLine2)
                        {
                            case 0:
                                badCandidate.Add(crdBLPred);
                                crdBLNew = crdPred;
                                break;

                            case 1:
                                badCandidate.Add(crdBL);
                                crdBLNew = crd;
                                break;

                            case 2:
                                badCandidate.Add(coordinatesBL2[cn - 2]);
                                crdBLNew = prd;
                                break;

                            case 3:
                                badCandidate.Add(coordinatesBL2[cn - 1]);
                                crdBLNew = bl;
                                break;
                        }

                        bool falseOverlap;
                        // falseOverlap is false when the segments properly cross. Otherwise it is
                        // true if the first end projects inside the other segment. For an outer
                        // end, it is also true if the end's distance to the nearer end of the
                        // other segment is under 1.6 times its offset from that segment's line.
                        if (line.Crosses(line2))
                        {
                            falseOverlap = false;
                        }
                        else
                        {
                            bool density0 = false;
                            if (numberBLOldNotLine2 == 0 && !buffer2Bl)
                            {
                                var distance0 = professionalPart0.Distance(crdPred);
                                var distanceToBl = crdPred.Distance(bl);
                                var distanceToPrd = crdPred.Distance(prd);
                                var minDistance = Math.Min(distanceToBl, distanceToPrd);
                                density0 = distance0 > 0 && (minDistance - distance0) / distance0 < 0.6;
                            }
                            bool density1 = false;
                            if (numberBLOldNotLine2 == 1 && !buffer1Bl)
                            {
                                var distance0 = professionalPart1.Distance(crd);
                                var distanceToBl = crd.Distance(bl);
                                var distanceToPrd = crd.Distance(prd);
                                var minDistance = Math.Min(distanceToBl, distanceToPrd);
                                density1 = distance0 > 0 && (minDistance - distance0) / distance0 < 0.6;
                            }

                            falseOverlap = ((numberBLOldNotLine2 == 0 && (buffer2Bl || density0)) || (numberBLOldNotLine2 == 1 && (buffer1Bl || density1)) || (numberBLOldNotLine2 == 2 && buffer2) || (numberBLOldNotLine2 == 3 && buffer1));
                        }

                        dThresholdOldL = 1e38;
                        int pT0, pT1, pT2;

                        // The second end comes from the other segment: pT1..pT2 is the index range
                        // of that segment's ends, and pT0 is the remaining end of the first end's
                        // segment. A first end of 1 (crd) gives the range 2–3 and pT0 = 0.
                        if (numberBLOldNotLine2 < 2)
                        {
                            pT0 = numberBLOldNotLine2 == 0 ? 1 : 0;
                            pT1 = 2;
                            pT2 = 4;
                        }
                        else
                        {
                            pT0 = numberBLOldNotLine2 == 2 ? 3 : 2;
                            pT1 = 0;
                            pT2 = 2;
                        }
                        for (int i = pT1; i < pT2; i++)
                        {
                            if (i != numberBLOldNotLine2)
                            {
                                double distanceToNew = 0.0;
                                switch (i)
                                {
                                    case 0:
                                        distanceToNew = crdBLNew.Distance(crdPred);
                                        break;

                                    case 1:
                                        distanceToNew = crdBLNew.Distance(crd);
                                        break;

                                    case 2:
                                        distanceToNew = crdBLNew.Distance(prd);
                                        break;

                                    case 3:
                                        distanceToNew = crdBLNew.Distance(bl);
                                        break;
                                }
                                // With falseOverlap, the end of the other segment nearest to the
                                // first end is taken, otherwise the farthest; dThresholdOldL was
                                // reset to 1e38 so that the nearest search finds one.
                                if (falseOverlap)
                                {
                                    if (distanceToNew < dThresholdOldL)
                                    {
                                        dThresholdOldL = distanceToNew;
                                        numberBLOldNotLine1 = i;
                                    }
                                }
                                else
                                {
                                    if (distanceToNew > dThresholdNewL)
                                    {
                                        dThresholdNewL = distanceToNew;
                                        numberBLOldNotLine1 = i;
                                    }
                                }
                            }
                        }
                        // For an overlap that is not false, if the chosen end lies farther from
                        // the other edge than pT0 does, pT0 is used instead, so both ends then
                        // come from the same segment.
                        if (numberBLOldNotLine1 != -1 && !falseOverlap && dist[numberBLOldNotLine1] > dist[pT0])
                        {
                            numberBLOldNotLine1 = pT0;
                        }
                        // If no end was chosen, which happens when no distance to the first end
                        // was above zero, the other end of the first end's segment is used.
                        if (numberBLOldNotLine1 == -1 && numberBLOldNotLine2 < 2)
                        {
                            numberBLOldNotLine1 = numberBLOldNotLine2 == 0 ? 1 : 0;
                        }
                        if (numberBLOldNotLine1 == -1 && numberBLOldNotLine2 > 1)
                        {
                            numberBLOldNotLine1 = numberBLOldNotLine2 == 2 ? 3 : 2;
                        }

                        switch (numberBLOldNotLine1)
                        {
                            case 0:
                                badCandidate.Add(crdBLPred);
                                break;

                            case 1:
                                badCandidate.Add(crdBL);
                                break;

                            case 2:
                                badCandidate.Add(coordinatesBL2[cn - 2]);
                                break;

                            case 3:
                                badCandidate.Add(coordinatesBL2[cn - 1]);
                                break;
                        }

                        // The first qualifying segment ends the search.
                        break;
                    }
                }
                prd = bl;
            }

            if (!badCandidate.Any())
            {
                return false;
            }
            // Two candidates give one midpoint in badCoordinates.
            for (int i = 1; i < badCandidate.Count; i++)
            {
                var coordinate = new Coordinate
                {
                    X = (badCandidate[i - 1].X + badCandidate[i].X) * 0.5,
                    Y = (badCandidate[i - 1].Y + badCandidate[i].Y) * 0.5
                };
                badCoordinates.Add(coordinate);
            }
            return true;
        }

        /// <summary>
        /// Projects P0 onto the line through P2 and P1. alpha is the position of the foot, measured
        /// from P2 (0) to P1 (1), and the result tells whether the foot lies within the segment.
        /// Example: P2 (0,0), P1 (10,0) and P0 (3,4) give alpha 0.3, foot (3,0) and true; P0 (12,1)
        /// gives alpha 1.2 and false. When P1 and P2 coincide, the foot is P1 and the result is
        /// true only if P0 equals it exactly.
        /// </summary>
        private static bool GetPerpend(Coordinate P0, out Coordinate P00, Coordinate P1, Coordinate P2)
        {
            double k1 = P1.X - P2.X;
            double k2 = P1.Y - P2.Y;

            double del = k1 * k1 + k2 * k2;
            if (del == 0)
            {
                P00 = P1;
                return Math.Abs(P0.X - P1.X) + Math.Abs(P0.Y - P1.Y) == 0;
            }

            double alpha = k1 * (P0.X - P2.X) + k2 * (P0.Y - P2.Y);

            alpha /= del;
            P00 = new Coordinate
            {
                X = P2.X + k1 * alpha,
                Y = P2.Y + k2 * alpha
            };
            return alpha >= 0 && alpha <= 1;
        }

        /// <summary>
        /// Uses the same alpha and return value as GetPerpend, but places the foot along the path
        /// from P2 towards P1. Distance.GeoidDistance returns the distance and azimuth from P2 to
        /// P1, and Distance.Direct moves alpha times that distance from P2 along the azimuth.
        /// </summary>
        private static bool GetPerpendBL(Coordinate P0, out Coordinate P00, Coordinate P1, Coordinate P2)
        {
            double k1 = P1.X - P2.X;
            double k2 = P1.Y - P2.Y;

            double del = k1 * k1 + k2 * k2;
            if (del == 0)
            {
                P00 = P1;
                return Math.Abs(P0.X - P1.X) + Math.Abs(P0.Y - P1.Y) == 0;
            }

            double alpha = k1 * (P0.X - P2.X) + k2 * (P0.Y - P2.Y);

            alpha /= del;

            var newAlpha = Distance.GeoidDistance(P2, P1, out var Azi1);
            Distance.Direct(P2, Azi1, alpha * newAlpha, out var directPoint, out var directAzimuth);
            P00 = directPoint;

            return alpha >= 0 && alpha <= 1;
        }
    }
}
