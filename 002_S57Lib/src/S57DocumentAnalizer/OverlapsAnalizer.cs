/*
 * Finds TSEZNE area objects that overlap given scheme features by more than a sliver and passes
 * each result to AddError, which does nothing here and can be overridden. Analize itself runs no
 * check and returns true; the work is done in AnalizeSchemes. All tolerances scale with DSPM.CSCL
 * through bufferDistance.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Buffer;
using NetTopologySuite.Operation.Polygonize;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    public class OverlapsAnalizer : DocumentAnalizer
    {
        public enum Mode
        {
            OverlapsContainsWithin,
            OverlapsWithin
        }
        public Mode AnalizeMode;
        /// <summary>
        /// Example: with CSCL 50000, bufferDistance is 50000 * 3.3333333333333334e-09 ≈ 1.67e-4.
        /// Schemes are then grown by about 1.0e-4, and overlaps are shrunk by about 8.3e-8.
        /// </summary>
        protected double bufferDistance
        {
            get
            {
                return S57Tree.DSPM.CSCL * 3.3333333333333334e-09;
            }
        }

        /// <summary>
        /// Each read creates a new BufferParameters with default settings.
        /// </summary>
        protected BufferParameters bufferParameters
        {
            get
            {
                BufferParameters bufferParameters = new BufferParameters();
                return bufferParameters;
            }
        }
        public OverlapsAnalizer(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize()
        {
            return true;
        }

        protected void AnalizeSchemes(List<S57Object> schemes)
        {
            var restricted = S57Tree.S57Objects
                .Where(s => s is TSEZNE)
                .Where(s => s.FRID.PRIM == PRIM.A)
                .Where(g => g.FRID.Geometry?.IsValid ?? false)
                .ToList();
            foreach (var scheme in schemes)
            {
                var schemeBuffer = BufferOp.Buffer(scheme.FRID.Geometry, bufferDistance * 0.6, bufferParameters);
                var rfrids = new List<FRID>();
                var rss = new List<S57Object>();
                foreach (var restrictedObject in restricted)
                {
                    Geometry restrictedObjectOverlaps = restrictedObject.FRID.Geometry.Intersection(scheme.FRID.Geometry);
                    if (!restrictedObjectOverlaps.IsEmpty)
                    {
                        // Only areal intersections are checked further; shared edges or touching
                        // points give lines or points and are ignored.
                        if (restrictedObjectOverlaps.Dimension > Dimension.Curve)
                        {
                            // A tiny negative buffer erases thin slivers, so only an overlap that
                            // keeps some area counts.
                            var restrictedObjectOverlapsBuffer = BufferOp.Buffer(restrictedObjectOverlaps, -bufferDistance * 0.0005, bufferParameters);
                            if (!restrictedObjectOverlapsBuffer.IsEmpty)
                            {
                                rss.Add(restrictedObject);
                                var restrictedObjectBuffer = BufferOp.Buffer(restrictedObject.FRID.Geometry, bufferDistance * 0.6, bufferParameters);
                                var intersection = schemeBuffer.Intersection(restrictedObjectBuffer);

                                // No markers are made when, within the 0.6 tolerance, one geometry
                                // lies inside the other; the restricted object still stays in rss.
                                bool draw = !schemeBuffer.Contains(restrictedObject.FRID.Geometry)
                                    && !scheme.FRID.Geometry.Within(restrictedObjectBuffer);
                                if (draw)
                                {
                                    MultiPolygon polys = intersection as MultiPolygon;
                                    var geometryList = new List<Geometry>();
                                    if (polys != null)
                                        geometryList.AddRange(polys.Geometries);
                                    else if (intersection is Polygon)
                                        geometryList.Add(intersection);

                                    // Each polygon of the buffered intersection gets one scheme
                                    // FRID clone, placed at the centroid of its polygonized shell,
                                    // so holes are ignored. Other geometry types yield no marker.
                                    foreach (var geometry in geometryList)
                                    {
                                        var polygonizer = new Polygonizer();
                                        polygonizer.Add(((Polygon)geometry).Shell);
                                        rfrids.Add(scheme.FRID.CloneForXml(polygonizer.GetGeometry().Centroid.Coordinate));
                                    }
                                }
                            }
                        }
                    }
                }

                // Markers are sorted by X, then Y. The first becomes the main FRID, or the
                // scheme's own FRID if no marker was made. The rest become related FRIDs, which is
                // null when there is at most one marker.
                if (rss.Any())
                {
                    rfrids = rfrids.OrderBy(f => f.Coordinate?.X).ThenBy(f => f.Coordinate?.Y).ToList();
                    AddError(rfrids.Any() ? rfrids.First() : scheme.FRID, rfrids.Count > 1 ? rfrids.Skip(1).ToList() : null, rss);
                }
            }
        }

        protected virtual void AddError(FRID FRID, List<FRID> FRIDRelatedObjects, List<S57Object> RelatedObjects)
        {
        }
    }
}
