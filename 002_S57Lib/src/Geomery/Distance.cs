/*
 * Both geodesic problems work on an auxiliary sphere of reduced latitudes and share the ellipsoid
 * constants, the degree and radian helpers and DeltaSigma. GeoidDistance iterates the longitude
 * difference on that sphere until it settles, then corrects the spherical arc by a series in the
 * eccentricity. Direct instead iterates the arc length and derives the end point from it. Neither
 * keeps state between calls, and Direct passes its longitude through Direction.Privedenie so it
 * stays within -180..180.
 */
using NetTopologySuite.Geometries;
using System;

namespace S57Lib.Geomery
{
    /// <summary>
    /// Geodesic problems on the WGS 84 ellipsoid by Vincenty's formulae (T. Vincenty, Direct and
    /// inverse solutions of geodesics on the ellipsoid, Survey Review XXIII, 1975). Coordinates
    /// are X = longitude, Y = latitude in degrees; azimuths are degrees 0..360; distances metres.
    /// </summary>
    public static class Distance
    {
        const double A = 6378137.0;
        const double F = 1 / 298.257223563;
        /// <summary>
        /// Semi-minor axis from A and the flattening F, about 6356752.314 m.
        /// </summary>
        const double B = A * (1 - F);
        const double Eps = 1e-12;
        /// <summary>
        /// Both loops stop when the iterate changes by less than Eps radians or after MaxIterations
        /// rounds, so an input that does not converge still returns.
        /// </summary>
        const int MaxIterations = 200;

        static double Rad(double deg) => deg * Math.PI / 180;
        static double Deg(double rad) => rad * 180 / Math.PI;
        /// <summary>
        /// Atan2 gives -180..180 degrees; adding 360 and taking the remainder maps -90 to 270 and
        /// keeps 90 as 90.
        /// </summary>
        static double Azimuth(double rad) => (Deg(rad) + 360) % 360;

        /// <summary>
        /// The inverse problem: the distance from p1 to p2 and the initial azimuth at p1. Nearly
        /// antipodal points, where the iteration does not converge, take the last iterate.
        /// </summary>
        public static double GeoidDistance(Coordinate p1, Coordinate p2, out double azimuth)
        {
            azimuth = 0;
            double L = Rad(p2.X - p1.X);
            // Reduced latitudes: tan U = (1 - F) times the tangent of the geodetic latitude.
            double U1 = Math.Atan((1 - F) * Math.Tan(Rad(p1.Y)));
            double U2 = Math.Atan((1 - F) * Math.Tan(Rad(p2.Y)));
            double sinU1 = Math.Sin(U1), cosU1 = Math.Cos(U1);
            double sinU2 = Math.Sin(U2), cosU2 = Math.Cos(U2);

            double lambda = L, sinLambda, cosLambda, sinSigma, cosSigma, sigma, cos2Alpha, cos2SigmaM;
            int i = 0;
            while (true)
            {
                sinLambda = Math.Sin(lambda);
                cosLambda = Math.Cos(lambda);
                double t = cosU1 * sinU2 - sinU1 * cosU2 * cosLambda;
                sinSigma = Math.Sqrt(cosU2 * sinLambda * cosU2 * sinLambda + t * t);
                // sinSigma is 0 only for coincident points; returning here avoids the division by
                // it below and leaves azimuth at 0, which Direction.CoordinateDirection passes on.
                if (sinSigma == 0)
                    return 0; // coincident points
                cosSigma = sinU1 * sinU2 + cosU1 * cosU2 * cosLambda;
                sigma = Math.Atan2(sinSigma, cosSigma);
                double sinAlpha = cosU1 * cosU2 * sinLambda / sinSigma;
                cos2Alpha = 1 - sinAlpha * sinAlpha;
                // On the equator cos2Alpha is 0 and the term vanishes.
                cos2SigmaM = cos2Alpha != 0 ? cosSigma - 2 * sinU1 * sinU2 / cos2Alpha : 0;
                double C = F / 16 * cos2Alpha * (4 + F * (4 - 3 * cos2Alpha));
                double previous = lambda;
                lambda = L + (1 - C) * F * sinAlpha *
                    (sigma + C * sinSigma * (cos2SigmaM + C * cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM)));
                if (Math.Abs(lambda - previous) < Eps || ++i >= MaxIterations)
                    break;
            }

            // u2 scales cos²α by the second eccentricity squared; a and b are the method's series
            // coefficients, in lower case beside the axis constants A and B.
            double u2 = cos2Alpha * (A * A - B * B) / (B * B);
            double a = 1 + u2 / 16384 * (4096 + u2 * (-768 + u2 * (320 - 175 * u2)));
            double b = u2 / 1024 * (256 + u2 * (-128 + u2 * (74 - 47 * u2)));
            double deltaSigma = DeltaSigma(b, sinSigma, cosSigma, cos2SigmaM);

            // Uses sinLambda and cosLambda of the last iterate.
            azimuth = Azimuth(Math.Atan2(cosU2 * sinLambda, cosU1 * sinU2 - sinU1 * cosU2 * cosLambda));
            return B * a * (sigma - deltaSigma);
        }

        /// <summary>
        /// The direct problem: the point reached from p along the geodesic with the given initial
        /// azimuth after distance metres, and the azimuth of the geodesic there.
        /// </summary>
        public static void Direct(Coordinate p, double azimuth, double distance, out Coordinate point, out double azimuth2)
        {
            double alpha1 = Rad(azimuth);
            double sinAlpha1 = Math.Sin(alpha1), cosAlpha1 = Math.Cos(alpha1);
            double tanU1 = (1 - F) * Math.Tan(Rad(p.Y));
            double cosU1 = 1 / Math.Sqrt(1 + tanU1 * tanU1), sinU1 = tanU1 * cosU1;
            // sigma1 is the arc on the auxiliary sphere from the equator crossing to p; sinAlpha,
            // the sine of the azimuth at the equator, stays constant along the geodesic.
            double sigma1 = Math.Atan2(tanU1, cosAlpha1);
            double sinAlpha = cosU1 * sinAlpha1;
            double cos2Alpha = 1 - sinAlpha * sinAlpha;
            double u2 = cos2Alpha * (A * A - B * B) / (B * B);
            double a = 1 + u2 / 16384 * (4096 + u2 * (-768 + u2 * (320 - 175 * u2)));
            double b = u2 / 1024 * (256 + u2 * (-128 + u2 * (74 - 47 * u2)));

            // The first guess is the spherical arc distance / (B·a), then DeltaSigma is added
            // until it settles.
            double sigma = distance / (B * a), sinSigma, cosSigma, cos2SigmaM;
            int i = 0;
            while (true)
            {
                cos2SigmaM = Math.Cos(2 * sigma1 + sigma);
                sinSigma = Math.Sin(sigma);
                cosSigma = Math.Cos(sigma);
                double previous = sigma;
                sigma = distance / (B * a) + DeltaSigma(b, sinSigma, cosSigma, cos2SigmaM);
                if (Math.Abs(sigma - previous) < Eps || ++i >= MaxIterations)
                    break;
            }
            // Recomputed so that the end point uses the final sigma, not the one from before the
            // last update.
            sinSigma = Math.Sin(sigma);
            cosSigma = Math.Cos(sigma);
            cos2SigmaM = Math.Cos(2 * sigma1 + sigma);

            double t = sinU1 * sinSigma - cosU1 * cosSigma * cosAlpha1;
            double lat2 = Math.Atan2(sinU1 * cosSigma + cosU1 * sinSigma * cosAlpha1,
                (1 - F) * Math.Sqrt(sinAlpha * sinAlpha + t * t));
            double lambda = Math.Atan2(sinSigma * sinAlpha1, cosU1 * cosSigma - sinU1 * sinSigma * cosAlpha1);
            double C = F / 16 * cos2Alpha * (4 + F * (4 - 3 * cos2Alpha));
            double L = lambda - (1 - C) * F * sinAlpha *
                (sigma + C * sinSigma * (cos2SigmaM + C * cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM)));

            // The longitude may leave the range, e.g. 179 plus 2 degrees gives 181, which
            // Privedenie turns into -179.
            point = new Coordinate(Direction.Privedenie(p.X + Deg(L)), Deg(lat2));
            azimuth2 = Azimuth(Math.Atan2(sinAlpha, -t));
        }

        /// <summary>
        /// The series correction between the ellipsoid arc and the auxiliary-sphere arc, shared by
        /// both problems.
        /// </summary>
        static double DeltaSigma(double b, double sinSigma, double cosSigma, double cos2SigmaM)
        {
            return b * sinSigma * (cos2SigmaM + b / 4 * (cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM) -
                b / 6 * cos2SigmaM * (-3 + 4 * sinSigma * sinSigma) * (-3 + 4 * cos2SigmaM * cos2SigmaM)));
        }
    }
}
