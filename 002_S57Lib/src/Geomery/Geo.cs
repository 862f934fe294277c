using NetTopologySuite.Geometries;
using System;

namespace S57Lib.Geomery
{
    /// <summary>
    /// Distances in metres on the WGS 84 ellipsoid for the checks of one dataset.
    /// </summary>
    public class Geo
    {
        const double A = 6378137.0;
        const double E2 = (2 - 1 / 298.257223563) / 298.257223563;

        /// <summary>
        /// Latitude of the centre of the dataset's coverage; 0 when it has none.
        /// </summary>
        private readonly double latitude;

        public Geo(S57Tree s57Tree)
        {
            var coverage = s57Tree?.FullCoverage;
            latitude = coverage == null || coverage.IsEmpty ? 0 : coverage.EnvelopeInternal.Centre.Y;
        }

        /// <summary>
        /// The geodesic distance between two lon/lat points.
        /// </summary>
        public double Distance(Coordinate p1, Coordinate p2)
        {
            return Geomery.Distance.GeoidDistance(p1, p2, out _);
        }

        /// <summary>
        /// Converts a length in degrees, measured in the lon/lat plane, to metres along the
        /// meridian at the dataset's latitude (about 111 km per degree).
        /// </summary>
        public double Distance(double degrees)
        {
            var sin = Math.Sin(latitude * Math.PI / 180);
            var meridianRadius = A * (1 - E2) / Math.Pow(1 - E2 * sin * sin, 1.5);
            return degrees * Math.PI / 180 * meridianRadius;
        }
    }
}
