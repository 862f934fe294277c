/*
 * Finds line features whose assembled geometry crosses itself and records a LineSelfIntersects
 * error on the tree for each one. For every line feature, the referenced edges are chained in
 * their stated orientation into a single Mercator coordinate array. Every pair of non-adjacent
 * segments is then tested, with a bounding-box rejection before the exact intersection. Points
 * where edges join are excluded, and the remaining hits are converted back to latitude and
 * longitude for the report.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using ProjNet.CoordinateSystems.Transformations;
using NetTopologySuite.Geometries;

namespace S57Lib.S57DocumentAnalizer
{
    public class LineSelfIntersectsAnalizer : DocumentAnalizer
    {
        public LineSelfIntersectsAnalizer(S57Tree s57Tree) : base(s57Tree)
        {
        }

        /// <summary>
        /// Always returns true; findings are only added to S57Tree.Errors.
        /// </summary>
        public override bool Analize()
        {
            // With no edges there are no root bounds to centre the projection on, so nothing is
            // checked.
            if (S57Tree.EdgesSTRtree.IsEmpty)
                return true;
            // One projection, centred on the middle of all edge bounds, serves every feature, so
            // intersections are computed in planar Mercator coordinates rather than in degrees.
            ICoordinateTransformation Transform = S57Lib.Geomery.Transform.MercatorTransform(S57Tree.EdgesSTRtree.Root.Bounds.Centre.CoordinateValue);
            var inverseMercatorTranform = S57Lib.Geomery.Transform.GetInverseTransform(Transform);
            foreach (var frid in S57Tree.FRIDS.Where(f=>f.Value.PRIM == PRIM.L).Select(f=>f.Value))
            {
                if (frid.FSPTS != null)
                {
                    Coordinate[] fridLineCoordinates = null;
                    var ignoreCoords = new HashSet<Coordinate>();
                    foreach (var fspt in frid.FSPTS)
                    {
                        var vrid = S57Tree.VRIDS[fspt.NAME];
                        // An edge carrying errors stops assembly for this feature, but the edges
                        // chained so far are still checked below.
                        if(vrid.Errors.Any())
                            break;
                        if (vrid.Geometry is LineString lineString)
                        {
                            var lineStringCoords = new List<Coordinate>();
                            // Drops consecutive repeated points so that zero-length segments are
                            // not compared. For example, A,A,B keeps A,B, and the last point is
                            // always added after the loop.
                            for (int i = 0; i <lineString.Coordinates.Count()-1; i++)
                            {
                                if (!lineString.Coordinates[i].Equals2D(lineString.Coordinates[i + 1]))
                                {
                                    lineStringCoords.Add(lineString.Coordinates[i]);
                                }
                            }
                            lineStringCoords.Add(lineString.Coordinates[lineString.Coordinates.Count()-1]);
                            var vrid_mercator = lineStringCoords.Select(crd=> Geomery.Transform.LatLonToMercator(crd, Transform)).ToArray();
                            // Edge endpoints are where consecutive edges join, and where a closed
                            // line meets its start, so intersections exactly there are not
                            // reported.
                            ignoreCoords.Add(vrid_mercator[0]);
                            ignoreCoords.Add(vrid_mercator[vrid_mercator.Count() - 1]);
                            if (fridLineCoordinates == null)
                            {
                                fridLineCoordinates = new Coordinate[vrid_mercator.Length];
                                Array.Copy(vrid_mercator, fridLineCoordinates, vrid_mercator.Length);
                                // The first edge seeds the array in its own direction and is
                                // reversed only when its orientation is R; any other orientation
                                // value leaves it as stored.
                                if (fspt.ORNT == ORNT.R)
                                    Array.Reverse(fridLineCoordinates);
                            }
                            else
                            {
                                // A forward edge starts at the previous end, so its first point is
                                // skipped: [P..X] plus [X,Y,Z] gives [P..X,Y,Z].
                                if (fspt.ORNT == ORNT.F)
                                {
                                    int length = fridLineCoordinates.Length;
                                    Array.Resize(ref fridLineCoordinates, fridLineCoordinates.Length + vrid_mercator.Length - 1);
                                    Array.Copy(vrid_mercator,1, fridLineCoordinates, length, vrid_mercator.Length-1);
                                }
                                else
                                    if (fspt.ORNT == ORNT.R)
                                    {
                                        // A reversed edge ends at the previous end, so all but its
                                        // last point are appended and then reversed in place. For
                                        // example, after C the edge [A,B,C] appends A,B, which
                                        // becomes B,A.
                                        int length = fridLineCoordinates.Length;
                                        Array.Resize(ref fridLineCoordinates, fridLineCoordinates.Length + vrid_mercator.Length - 1);
                                        Array.Copy(vrid_mercator, 0, fridLineCoordinates, length, vrid_mercator.Length - 1);
                                        Array.Reverse(fridLineCoordinates, length, vrid_mercator.Length-1);
                                    }
                            }
                        }
                    }
                    // At least four points means three segments, the fewest that contain a
                    // non-adjacent pair; this also keeps the two fixed segment slots below in
                    // range.
                    if(fridLineCoordinates != null && fridLineCoordinates.Count() >=4)
                    {
                        var intersectiionCoords = new List<Coordinate>();
                        // Segments 0 and 1 are built here. Every later segment is stored during
                        // the i == 0 pass, which reaches every j from 2, before any later i reads
                        // it.
                        var lines = new LineString[fridLineCoordinates.Count()-1];
                        lines[0] = new LineString(new Coordinate[] { fridLineCoordinates[0], fridLineCoordinates[1] });
                        lines[1] = new LineString(new Coordinate[] { fridLineCoordinates[1], fridLineCoordinates[2] });
                        
                        for (int i = 0; i < fridLineCoordinates.Count() - 1; i++)
                        {
                            var line1 = lines[i];
                            var envelope_line1 = line1.EnvelopeInternal;
                            // Starting at i+2 skips the neighbouring segment, which always shares
                            // a vertex with segment i.
                            for (int j = i+2; j < fridLineCoordinates.Count() - 1; j++)
                            {
                                var line2 = new LineString(new Coordinate[] { fridLineCoordinates[j], fridLineCoordinates[j+1] });
                                if (i == 0)
                                    lines[j] = line2;
                                var envelope_line2 = line2.EnvelopeInternal;
                                // Disjoint bounding boxes cannot intersect, so the costlier exact
                                // intersection is skipped for them.
                                if (envelope_line1.MaxX < envelope_line2.MinX ||
                                    envelope_line1.MaxY < envelope_line2.MinY ||
                                    envelope_line1.MinX > envelope_line2.MaxX ||
                                    envelope_line1.MinY > envelope_line2.MaxY)
                                    continue;
                                var intersection = line1.Intersection(line2);
                                if (!intersection.IsEmpty)
                                {
                                    // Overlapping collinear segments can yield more than one
                                    // coordinate; each is kept unless it is an edge endpoint.
                                    foreach (var c in intersection.Coordinates)
                                        if (!ignoreCoords.Contains(c))
                                            intersectiionCoords.Add(c);
                                }
                            }
                        }
                        if (intersectiionCoords.Any())
                        {
                            // The first hit becomes the error's own location. With several hits,
                            // the rest are attached as related copies of the feature, one per
                            // coordinate, each converted back to latitude and longitude.
                            var erroredIntersectionCoord = Geomery.Transform.MercatorToLatLon(intersectiionCoords.First(), inverseMercatorTranform);
                            var errored_frid = frid.CloneForXml(erroredIntersectionCoord);
                            if (intersectiionCoords.Count()==1)
                                S57Tree.Errors.Add(new LineSelfIntersects()
                                {
                                    FRID = errored_frid,
                                });
                            else
                            {
                                intersectiionCoords.Remove(intersectiionCoords.First());
                                S57Tree.Errors.Add(new LineSelfIntersects()
                                {
                                    FRID = errored_frid,
                                    FRIDRelatedObjects = intersectiionCoords.Select(crd=>frid.CloneForXml(Geomery.Transform.MercatorToLatLon(crd, inverseMercatorTranform))).ToList()
                                });
                            }
                                
                        }
                    }
                }
            }
            return true;
        }
    }
}
