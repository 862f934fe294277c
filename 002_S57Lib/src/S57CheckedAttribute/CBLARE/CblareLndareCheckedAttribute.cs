/*
 * Finds the LNDARE polygons that a cable area lies within or overlaps, and reports the cable area
 * with one FRID position for each piece of the overlap. For each matching polygon the intersection
 * is computed. A multipolygon result gives a clone of the cable FRID at the centroid of each
 * part's outer ring. A result equal to either whole geometry reuses the cable FRID itself. Any
 * other result gives a clone at the intersection's centroid. All positions are then sorted, and
 * the matched LNDARE objects are returned as related objects.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Polygonize;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError.CBLARE;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;

namespace S57Lib.S57CheckedAttribute.CBLARE
{
    using S57Lib.S57Objects;
    public class CblareLndareCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var cblare = (S57Objects.CBLARE) s57Object;
            if (cblare.FRID.Geometry?.IsValid ?? false)
            {
                var frids = new List<FRID>();
                var s57Objects = s57Object.FRID.S57Tree.S57Objects.Where(s => s is LNDARE).ToList();
                var objs330 = new List<S57Object>();

                foreach (var s57 in s57Objects)
                {
                    if (!(s57.FRID.Geometry?.IsValid ?? false)) continue;

                    // Only LNDARE geometries that are a single Polygon are tested; multipolygon
                    // land areas are skipped.
                    if (!(s57.FRID.Geometry is Polygon polygon)) continue;
                    // A cable area that only touches the polygon, or that wholly contains it,
                    // passes neither test and is skipped.
                    if (!cblare.FRID.Geometry.Within(polygon) &&
                        !cblare.FRID.Geometry.Overlaps(polygon)) continue;

                    var t = cblare.FRID.Geometry.Intersection(polygon);
                    if (t is MultiPolygon mp)
                    {
                        foreach (Geometry k in mp.Geometries)
                        {
                            // Only the outer ring goes into the polygonizer, so holes are ignored
                            // and the centroid is that of the filled outline.
                            var polygonizer = new Polygonizer();
                            polygonizer.Add(((Polygon) k).Shell);
                            frids.Add(
                                      s57Object.FRID.CloneForXml(
                                                                 polygonizer.GetGeometry().Centroid.Coordinate));
                        }
                    }
                    else if (t.Equals(cblare.FRID.Geometry) || t.Equals(s57.FRID.Geometry))
                        frids.Add(s57Object.FRID);
                    else
                        frids.Add(s57Object.FRID.CloneForXml(t.Centroid.Coordinate));

                    objs330.Add(s57);
                }

                if (objs330.Count > 0)
                {
                    // Sorting by X and then Y makes the first FRID the leftmost position, then the
                    // lowest; a FRID whose Coordinate is null sorts ahead of all others.
                    frids = frids.OrderBy(f => f.Coordinate?.X).ThenBy(f => f.Coordinate?.Y).ToList();
                    return new CblareLndare
                    {
                        FRID               = frids.Any() ? frids.First() : cblare.FRID, 
                        FRIDRelatedObjects = frids.Count > 1 ? frids.Skip(1).ToList() : null,
                        RelatedObjects     = objs330
                    };
                }
            }
            return null;
        }
    }
}
