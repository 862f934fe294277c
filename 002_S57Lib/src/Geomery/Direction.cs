using NetTopologySuite.Geometries;
using System;
using System.Globalization;

namespace S57Lib.Geomery
{
    /// <summary>
    /// Bearings in degrees clockwise from true north, 0..360.
    /// </summary>
    public static class Direction
    {
        /// <summary>
        /// Absolute difference of two bearings, 0..180, taken the short way round: 359 and 1 differ
        /// by 2.
        /// </summary>
        public static double RaznostAbs(double a, double b)
        {
            var d = Math.Abs(a - b) % 360;
            return d > 180 ? 360 - d : d;
        }

        /// <summary>
        /// The reciprocal bearing, e.g. 270 for 90.
        /// </summary>
        public static double Opposite(double a)
        {
            return ((a + 180) % 360 + 360) % 360;
        }

        /// <summary>
        /// The initial geodesic bearing on WGS 84 from one lon/lat point to another; 0 when they
        /// coincide.
        /// </summary>
        public static double CoordinateDirection(Coordinate from, Coordinate to)
        {
            Distance.GeoidDistance(from, to, out double azimuth);
            return azimuth;
        }

        /// <summary>
        /// The bearing from the first point of the line to its last. False when the line has no
        /// direction, i.e. fewer than two points or a closed line.
        /// </summary>
        public static bool LineStringDirection(LineString line, out double azimuth)
        {
            azimuth = 0;
            if (line == null || line.NumPoints < 2)
                return false;
            var first = line.GetCoordinateN(0);
            var last = line.GetCoordinateN(line.NumPoints - 1);
            if (first.Equals2D(last))
                return false;
            azimuth = CoordinateDirection(first, last);
            return true;
        }

        /// <summary>
        /// Number text for messages: at most two decimals, a point as separator, e.g. "275.41", "12.5", "90".
        /// </summary>
        public static string Format(double value)
        {
            return value.ToString("0.##", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Brings a longitude into -180..180, e.g. 190 gives -170.
        /// </summary>
        public static double Privedenie(double lon)
        {
            while (lon > 180) lon -= 360;
            while (lon < -180) lon += 360;
            return lon;
        }
    }
}
