/*
 * Converts coordinates with ProjNet between WGS84 longitude/latitude and two projected systems:
 * the UTM zone containing a reference point, and a Mercator projection whose latitude of origin is
 * that point's latitude. Callers first build an ICoordinateTransformation from the reference
 * coordinate and then pass it to LatLonToUtm or LatLonToMercator for each point. MercatorToLatLon
 * needs the inverse from GetInverseTransform. X carries longitude and Y latitude throughout.
 */
using ProjNet.CoordinateSystems;
using NetTopologySuite.Geometries;
using ProjNet.CoordinateSystems.Transformations;

namespace S57Lib.Geomery
{
    class Transform
    {
        public static ICoordinateTransformation CreateTransformToUtm(Coordinate coordinate)
        {
            // The hemisphere follows the latitude sign, and latitude 0 counts as northern.
            var northern = coordinate.Y >= 0;
            var utmCoordinateSystem = ProjNet.CoordinateSystems.ProjectedCoordinateSystem.WGS84_UTM(UtmZone(coordinate.X), northern);
            var wgs84 = ProjNet.CoordinateSystems.GeographicCoordinateSystem.WGS84;
            CoordinateTransformationFactory tmpCoordinateTransformationFactory = new CoordinateTransformationFactory();
            return tmpCoordinateTransformationFactory.CreateFromCoordinateSystems(wgs84, utmCoordinateSystem);
        }

        public static Coordinate LatLonToUtm(Coordinate coordinate, ICoordinateTransformation transform)
        {
            // The UTM transform gets longitude first and latitude second, like
            // LatLonToMercator.
            double[] result = transform.MathTransform.Transform(new double[] { coordinate.X, coordinate.Y });
            return new Coordinate { X = result[0], Y = result[1] };
        }

        private static int UtmZone(double longitude)
        {
            // Longitudes outside -180 to 180 throw ArgumentOutOfRangeException.
            if (longitude < -180 || 180 < longitude) throw new ArgumentOutOfRangeException(nameof(longitude));

            // Without this case 180 would give 360/6 + 1 = 61, outside zones 1 to 60, so it is
            // folded back to zone 1.
            if (longitude == 180) return 1;

            longitude += 180;
            longitude /= 6;
            // For example, longitude 10 gives 190/6 = 31.67, truncated to 31, plus 1 = zone 32;
            // longitude -180 gives zone 1.
            return (int)longitude + 1;
        }

        public static ICoordinateTransformation MercatorTransform(Coordinate coordinate)
        {
            var netProjFactory = new ProjNet.CoordinateSystems.CoordinateSystemFactory();
            var ellipsoid = ProjNet.CoordinateSystems.GeographicCoordinateSystem.WGS84.HorizontalDatum.Ellipsoid;
            // Central meridian 0 with the reference latitude as latitude of origin, and the
            // semi-axes taken from the WGS84 ellipsoid.
            var proj4 = new List<ProjectionParameter>
            {
                new ProjectionParameter("latitude_of_origin", coordinate.Y),
                new ProjectionParameter("central_meridian", 0),
                new ProjectionParameter("semi_major", ellipsoid.SemiMajorAxis),
                new ProjectionParameter("semi_minor", ellipsoid.SemiMinorAxis),
            };
            var projection = netProjFactory.CreateProjection("mercator", "Mercator", proj4);
            var projected = netProjFactory.CreateProjectedCoordinateSystem("My WGS84",
                ProjNet.CoordinateSystems.GeographicCoordinateSystem.WGS84, projection, ProjNet.CoordinateSystems.LinearUnit.Metre,
                new AxisInfo("E", AxisOrientationEnum.East),
                new AxisInfo("N", AxisOrientationEnum.North));
            return new CoordinateTransformationFactory().CreateFromCoordinateSystems(ProjNet.CoordinateSystems.GeographicCoordinateSystem.WGS84, projected);
        }

        public static Coordinate LatLonToMercator(Coordinate coordinate, ICoordinateTransformation transform)
        {
            // This transform takes longitude first, like LatLonToUtm.
            double[] result = transform.MathTransform.Transform(new double[] { coordinate.X, coordinate.Y });
            return new Coordinate { X = result[0], Y = result[1] };
        }

        public static MathTransform GetInverseTransform(ICoordinateTransformation transform)
        {
            return transform.MathTransform.Inverse();
        }

        public static Coordinate MercatorToLatLon(Coordinate coordinate, MathTransform inverseTransform)
        {
            // The inverse returns longitude in X and latitude in Y, matching the input order of
            // LatLonToMercator.
            double[] result = inverseTransform.Transform(new double[] { coordinate.X, coordinate.Y });
            return new Coordinate { X = result[0], Y = result[1] };
        }
    }
}
