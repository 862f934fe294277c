/*
 * Formats NetTopologySuite positions as text, reading Y as latitude and X as longitude, in three
 * styles. The first gives degrees and minutes with the minutes truncated to thousandths. The Min
 * variants give degrees, minutes and seconds with hundredths of a second. The Pos methods give
 * degrees and six-decimal minutes, formatted with the en-US culture. Each pair of a latitude and a
 * longitude method is joined by a space in one coordinate method.
 */
using System.Globalization;
using NetTopologySuite.Geometries;

namespace S57Lib.Geomery
{
    public class Coords
    {
        /// <summary>
        /// Public and writable, so any caller can replace the formatting function. It starts as
        /// CoordinateToString.
        /// </summary>
        public static Func<Coordinate, string> PrintCoordinate = CoordinateToString;

        public static string FiToStr(double fi)
        {
            char ns = 'N';
            var f = fi;

            if (f < 0)
            {
                ns = 'S';
                f *= -1;
            }

            // t_deg holds total minutes. For example, fi = -12.5 gives ns 'S', t_deg 750, deg 12,
            // remainder 30, min 30 and fraction 0, which yields "12°30.000S".
            double t_deg = 60 * f;

            int deg = (int)(t_deg / 60);
            t_deg = t_deg - 60 * deg;

            int min = (int)(t_deg);
            t_deg = t_deg - min;

            // Floor truncates rather than rounds, so 0.9996 of a minute shows as 999 thousandths.
            int thousedMin = (int)(Math.Floor(1000 * t_deg));

            string strDeg = string.Format("{0:d2}", deg);
            string strMin = string.Format("{0:d2}", min);
            string strThousMin = string.Format("{0:d3}", thousedMin);


            return $"{strDeg}°{strMin}.{strThousMin}{ns}";
        }

        public static string LaToStr(double la)
        {
            char ew = 'E';
            double l = la;

            if (la < 0)
            {
                l *= -1;
                ew = 'W';
            }

            double t_deg = 60 * l;

            int deg = (int)(t_deg / 60);
            t_deg = t_deg - 60 * deg;

            int min = (int)(t_deg);
            t_deg = t_deg - min;

            int thousedMin = (int)(Math.Floor(1000 * t_deg));

            // Longitude degrees are padded to three digits, where latitude uses two.
            string strDeg = string.Format("{0:d3}", deg);
            string strMin = string.Format("{0:d2}", min);
            string strThousMin = string.Format("{0:d3}", thousedMin);


            return $"{strDeg}°{strMin}.{strThousMin}{ew}";
        }

        public static string ToString(Point p)
        {
            return FiToStr(p.Y) + " " + LaToStr(p.X);
        }

        public static string ToString(Coordinate coordinate)
        {
            return FiToStr(coordinate.Y) + " " + LaToStr(coordinate.X);
        }

        public static string PosLatToString(double y)
        {
            double value = Math.Abs(y);
            double deg = Math.Floor(value);
            double mn = (value - deg) * 60;
            // The 0 check below clears the hemisphere letter for both 0 and -0.0. Minutes always
            // use '.' as the separator, whatever the thread culture. For example, y = -33.25 gives
            // "33 15.000000 S".
            string XX = double.IsNegative(y) ? " S" : " N";
            if (y == 0) { XX = ""; }

            return $"{deg:00} {mn.ToString("00.000000", CultureInfo.GetCultureInfo("en-US"))}{XX}";
        }

        public static string PosLonToString(double x)
        {
            double value = Math.Abs(x);
            double deg = Math.Floor(value);
            double mn = (value - deg) * 60;
            string XX = double.IsNegative(x) ? " W" : " E";
            if (x == 0) { XX = ""; }

            return $"{deg:000} {mn.ToString("00.000000", CultureInfo.GetCultureInfo("en-US"))}{XX}";
        }

        public static string CoordinateToString(Coordinate coordinate)
        {
            return PosLatToString(coordinate.Y) + " " + PosLonToString(coordinate.X);
        }

        public static string FiToStrMin(double fi)
        {
            char ns = 'N';
            var f = fi;

            if (f < 0)
            {
                ns = 'S';
                f *= -1;
            }

            // t_deg holds total seconds. For example, fi = -10.25 gives 36900, deg 10, remainder
            // 900, min 15, sec 0 and fraction 0, which yields "10°15'00.00 S".
            double t_deg = 3600 * f;

            int deg = (int)(t_deg / 3600);
            t_deg = t_deg - 3600 * deg;

            int min = (int)(t_deg / 60);
            t_deg = t_deg - 60 * min;

            int sec = (int)(t_deg);
            t_deg = t_deg - sec;

            // This holds the leftover fraction of a second, truncated to hundredths.
            int hundedMin = (int)(Math.Floor(100 * t_deg));

            string strDeg = string.Format("{0:d2}", deg);
            string strMin = string.Format("{0:d2}", min);
            string strSec = string.Format("{0:d2}", sec);
            string strHunMin = string.Format("{0:d2}", hundedMin);


            return $"{strDeg}°{strMin}'{strSec}.{strHunMin} {ns}";
        }

        public static string LaToStrMin(double la)
        {
            char ew = 'E';
            double l = la;

            if (la < 0)
            {
                l *= -1;
                ew = 'W';
            }

            double t_deg = 3600 * l;

            int deg = (int)(t_deg / 3600);
            t_deg = t_deg - 3600 * deg;

            int min = (int)(t_deg / 60);
            t_deg = t_deg - 60 * min;

            int sec = (int)(t_deg);
            t_deg = t_deg - sec;

            int hundedMin = (int)(Math.Floor(100 * t_deg));

            // d2 is only a minimum width, so longitudes of 100 degrees or more still print all
            // three digits.
            string strDeg = string.Format("{0:d2}", deg);
            string strMin = string.Format("{0:d2}", min);
            string strSec = string.Format("{0:d2}", sec);
            string strHunMin = string.Format("{0:d2}", hundedMin);


            return $"{strDeg}°{strMin}'{strSec}.{strHunMin} {ew}";
        }

        public static string CoordinateMinToString(Coordinate coordinate)
        {
            return FiToStrMin(coordinate.Y) + " " + LaToStrMin(coordinate.X);
        }
    }
}
