/*
 * Compares the direction of each segment of a line track with its ORIENT value and reports
 * segments that deviate. It runs only for valid LineString geometry with ORIENT set and TRAFIC 1,
 * 2 or 3. Each deviating segment gets a FRID clone placed at its midpoint, and the error carries
 * these clones together with the first deviating direction.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using NetTopologySuite.Geometries;
using S57Lib.Object.Feature;
using S57Lib.Geomery;
using Coordinate = NetTopologySuite.Geometries.Coordinate;
using S57Lib.S57ObjectError.RECTRC;

namespace S57Lib.S57CheckedAttribute.RECTRC
{
    public class RectrcOrientCheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Tolerance applied to the Direction.RaznostAbs result: a gap strictly above 5 is flagged,
        /// exactly 5 passes.
        /// </summary>
        const double d = 5;

        internal override Error Check(S57Object s57Object)
        {
            var rectrc = (S57Objects.RECTRC)s57Object;

            var rcid = s57Object.FRID.RCID;

            if (rectrc.FRID.Geometry?.IsValid == true)
            {
                if (rectrc.FRID.Geometry is LineString ls)
                {
                    if (rectrc.ORIENT != null)
                    {
                        if (rectrc.TRAFIC == 1 || rectrc.TRAFIC == 2 || rectrc.TRAFIC == 3)
                        {
                            var frids = new List<FRID>();
                            var directions = new List<double>();

                            // Segment i joins points i-1 and i, so 4 points give 3 segments;
                            // repeated points are skipped because a zero-length segment has no
                            // direction.
                            for (var i = 1; i <= ls.NumPoints - 1; ++i)
                            {
                                if (ls.Coordinates[i].Equals(ls.Coordinates[i - 1]))
                                {
                                    continue;
                                }

                                var direction = Direction.CoordinateDirection(ls.Coordinates[i - 1], ls.Coordinates[i]);

                                if (Direction.RaznostAbs((double)rectrc.ORIENT, direction) > d)
                                {
                                    // The centroid of a two-point line is its midpoint, e.g. (0,0)
                                    // to (2,0) gives (1,0), which places the clone.
                                    var ls1 = new LineString(new[] { ls.Coordinates[i - 1], ls.Coordinates[i] });

                                    var frid = s57Object.FRID.CloneForXml(ls1.Centroid.Coordinate);

                                    frids.Add(frid);
                                    directions.Add(direction);
                                }
                            }

                            if (frids.Count > 0)
                            {
                                // Calculated holds only the first flagged segment's direction,
                                // while FRIDS lists every flagged segment.
                                return new RectrcOrient
                                {
                                    FRIDS = new System.Tuple<FRID, List<FRID>>(s57Object.FRID, frids),
                                    Calculated = directions[0],
                                    Present = (double)rectrc.ORIENT
                                };
                            }

                        }
                    }
                }
            }

            return null;
        }
    }
}
