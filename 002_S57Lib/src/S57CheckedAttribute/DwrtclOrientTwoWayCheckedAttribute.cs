/*
 * Checks line features of classes DWRTCL, RECTRC and RCRTCL whose TRAFIC equals 4 against their
 * ORIENT value, one segment at a time. Each segment's direction from Direction.CoordinateDirection
 * is compared with orient and also with Direction.Opposite(orient), so a segment may run either
 * way along the axis. Every segment outside the tolerance gets a cloned FRID placed at its
 * midpoint. All such segments are returned together in one DwrtclOrientTwoWay error.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class DwrtclOrientTwoWayCheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Tolerance used in both comparisons; a segment is reported only when both
        /// Direction.RaznostAbs results exceed 5.
        /// </summary>
        private const double dif = 5;

        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.Geometry == null || !s57Object.FRID.Geometry.IsValid)
            {
                return null;
            }

            if (!(s57Object.FRID.Geometry is LineString geometry))
            {
                return null;
            }

            double? orient = null;

            if (s57Object is S57Objects.DWRTCL dWRTCL)
            {
                if (dWRTCL.TRAFIC == 4)
                    orient = dWRTCL.ORIENT;
            }

            if (s57Object is S57Objects.RECTRC rECTRC)
            {
                if (rECTRC.TRAFIC == 4)
                    orient = rECTRC.ORIENT;
            }

            if (s57Object is S57Objects.RCRTCL rCRTCL)
            {
                if (rCRTCL.TRAFIC == 4)
                    orient = rCRTCL.ORIENT;
            }

            // Objects of other classes, or with TRAFIC other than 4, leave orient null and produce
            // no error.
            if (orient == null)
                return null;

            List<FRID> FRIDs = new List<FRID>();
            List<double> diffs = new List<double>();

            for (int i = 1; i <= geometry.NumPoints - 1; i++)
            {
                // Consecutive duplicate coordinates are skipped so that no direction is taken from
                // a zero-length segment.
                if (geometry.Coordinates[i].Equals(geometry.Coordinates[i - 1]))
                    continue;

                double d1 = Direction.CoordinateDirection(geometry.Coordinates[i - 1], geometry.Coordinates[i]);

                if (Direction.RaznostAbs(orient.Value, d1) > dif && Direction.RaznostAbs(Direction.Opposite(orient.Value), d1) > dif)
                {
                    LineString line = new LineString(new Coordinate[]
                    {
                        geometry.Coordinates[i - 1],
                        geometry.Coordinates[i]
                    });

                    // The clone is positioned at the centroid of the two-point segment, which is
                    // its midpoint.
                    FRID copyFRID = s57Object.FRID.CloneForXml(line.Centroid.Coordinate);
                    FRIDs.Add(copyFRID);
                    diffs.Add(d1);
                }
            }

            if (FRIDs.Count > 0)
            {
                string name = s57Object.ClassName();

                // Title-cases the class name: for example "RECTRC" becomes 'R' + "ectrc" +
                // "OrientTwoWay" = "RectrcOrientTwoWay".
                name = $"{name[0]}{name.Substring(1).ToLower()}OrientTwoWay";

                // diffs and FRIDs grow together, so diffs[0] is the direction of the first flagged
                // segment.
                return new DwrtclOrientTwoWay
                {
                    FRIDS = new Tuple<FRID, List<FRID>>(s57Object.FRID, FRIDs),
                    Oreint = orient.Value,
                    RealOreint = diffs[0],
                    SpecialTitle = name
                };
            }
            return null;
        }
    }
}
