/*
 * Reports an SBDARE that shares interior with any valid single-polygon LNDARE, placing a reference
 * point at each overlap. For each matching land area it computes the intersection, drops slivers
 * under a scale-based tolerance, and records either the original FRID or clones placed at
 * intersection centroids. The collected FRIDs are sorted; the first becomes the error's main FRID
 * and the rest its related references.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Polygonize;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.SBDARE;





namespace S57Lib.S57CheckedAttribute.SBDARE
{
    using S57Lib.S57Objects;
    public class SbdareLndareCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // The tolerance grows with compilation scale: CSCL 30000 gives 3.3333333333333334e-9 ×
            // 30000 = 1e-4, in the geometry's coordinate units.
            var d = 3.3333333333333334e-9 * s57Object.FRID.S57Tree.DSPM.CSCL;

            var p = (S57Objects.SBDARE)s57Object;

            if (p.FRID.Geometry?.IsValid != true)
            {
                return null;
            }

            var frids = new List<Object.Feature.FRID>();

            var S57Objs = s57Object.FRID.S57Tree.S57Objects.Where(s => s is LNDARE).ToList();

            var listObjLnd = new List<S57Object>();

            foreach (var obj in S57Objs)
            {
                if (obj.FRID.Geometry?.IsValid != true)
                {
                    continue;
                }

                // A MultiPolygon land area fails this cast and is skipped.
                var geomLnd = obj.FRID.Geometry as Polygon;

                if (geomLnd == null)
                {
                    continue;
                }

                // Geometries that only touch along a boundary pass none of these tests and are
                // skipped.
                if (!(p.FRID.Geometry.Within(geomLnd) ||
                    p.FRID.Geometry.Crosses(geomLnd) ||
                    p.FRID.Geometry.Overlaps(geomLnd) ||
                   geomLnd.Within(p.FRID.Geometry)))
                {
                    continue;
                }

                var geom = p.FRID.Geometry.Intersection(geomLnd);

               // A two-point line overlap shorter than d, e.g. 5e-5 against d = 1e-4, is ignored
               // as a graze.
               if(p.FRID.Geometry is LineString && geom is LineString ls && ls.NumPoints < 3 && ls.Length < d)
                {
                    continue;
                }

                // A point closer to the land edge than d is ignored.
                if(p.FRID.Geometry is Point && p.FRID.Geometry.Distance(geomLnd.Boundary) < d)
                {
                    continue;
                }

                // Each polygon part yields its own reference at the centroid of its shell, so
                // holes do not shift the marker.
                if (geom is MultiPolygon mpgon)
                {
                    foreach (var pgon in mpgon.Geometries)
                    {
                        var lnr = ((Polygon)pgon).Shell;

                        var plogu = new Polygonizer();
                        plogu.Add(((Polygon)pgon).Shell);
                        var intersectCenter = plogu.GetGeometry().Centroid;

                        frids.Add(s57Object.FRID.CloneForXml(intersectCenter.Coordinate));
                    }
                }
                else if (geom.Equals(p.FRID.Geometry) || geom.Equals(obj.FRID.Geometry))
                {
                    // When the overlap is the whole SBDARE or the whole land area, the unmodified
                    // FRID is recorded once, however many land areas match.
                    if (!frids.Contains(s57Object.FRID))
                    {
                        frids.Add(s57Object.FRID);
                    }
                }
                else
                {
                    frids.Add(s57Object.FRID.CloneForXml(geom.Centroid.Coordinate));
                }

                listObjLnd.Add(obj);

            }

            if (listObjLnd.Count > 0)
            {
                // Sorting by X then Y makes the main and related split independent of the order of
                // objects in the tree; if no FRID was collected, p.FRID is used.
                frids = frids.OrderBy(f => f.Coordinate?.X).ThenBy(f => f.Coordinate?.Y).ToList();

                return new SbdareLndare
                {
                    FRID = frids.Any() ? frids.First() : p.FRID,
                    FRIDRelatedObjects = frids.Count > 1 ? frids.Skip(1).ToList() : null,
                    RelatedObjects = listObjLnd
                };
            }


            return null;
        }
    }
}
