/*
 * Reports the first bend in a valid NAVLNE LineString. Each segment's direction is compared with
 * that of the previous non-zero-length segment, and a change beyond d marks the vertex where they
 * meet.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.NAVLNE;

namespace S57Lib.S57CheckedAttribute.NAVLNE
{
    public class NavlneNotStraightCheckedAttribute : S57ObjectCheckedAttribute
    {
        const double d = 5.0;
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.Geometry?.IsValid != true) return null;
            var line = s57Object.FRID.Geometry as NetTopologySuite.Geometries.LineString;
            // Multi-part lines and other geometry types give no error.
            if (line == null) return null;
            double? old;
            old = null;
            for (int i = 1; i <= line.NumPoints - 1; i++)
            {
                // Repeated points give no direction, so zero-length segments are skipped and old
                // keeps the last real direction.
                if (line.Coordinates[i].Equals(line.Coordinates[i - 1])) continue;

                double now = Direction.CoordinateDirection(line.Coordinates[i], line.Coordinates[i - 1]);
                if (!old.HasValue)
                {
                    old = now;
                    continue;
                }
                // Only neighbouring segments are compared, so several small turns that each stay
                // within d pass even when their sum exceeds it.
                if (Direction.RaznostAbs(old.Value, now) <= d)
                {
                    old = now;
                    continue;
                }
                else
                {
                    var frid = s57Object.FRID.CloneForXml(line.Coordinates[i - 1]);
                    return
                        new NavlneNotStraight
                        {FRIDS = new(s57Object.FRID, new() { frid })
                        }; 
                }
            }
            return null;
        }
    }
}
