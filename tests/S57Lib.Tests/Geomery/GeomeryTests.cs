/*
 * Unit tests for the geometry helpers: inverse and direct geodesic solutions between two fixed
 * points, bearing difference and formatting, line direction, the syntax checkers for integer lists
 * and signal sequences, coverage and union over NetTopologySuite geometries, and the producer
 * agency table.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using S57Lib.Geomery;
using S57Lib.S57Attribute;
using Xunit;

namespace S57Lib.Tests.Geomery
{
    public class GeodesicTests
    {
        /// <summary>
        /// Converts degrees, minutes and seconds to decimal degrees. For example, Dms(144, 25,
        /// 29.5244) = 144 + 0.416667 + 0.008201 ≈ 144.424868; southern latitudes negate the whole
        /// result.
        /// </summary>
        static double Dms(int d, int m, double s) => d + m / 60.0 + s / 3600.0;

        // Vincenty's test line Flinders Peak - Buninyong: 54972.271 m, azimuths 306°52'05.37"
        // forward and 127°10'25.07" back (GRS 80, within a millimetre of WGS 84 here).
        static readonly Coordinate Flinders = new Coordinate(Dms(144, 25, 29.52440), -Dms(37, 57, 3.72030));
        static readonly Coordinate Buninyong = new Coordinate(Dms(143, 55, 35.38390), -Dms(37, 39, 10.15610));

        [Fact]
        public void InverseGivesKnownDistanceAndAzimuth()
        {
            var s = Distance.GeoidDistance(Flinders, Buninyong, out var azimuth);
            // Accepts one metre either side of the known distance, and matches the azimuth to four
            // decimal places of a degree.
            Assert.InRange(s, 54971.271, 54973.271);
            Assert.Equal(Dms(306, 52, 5.37), azimuth, 4);
        }

        [Fact]
        public void DirectReachesTheOtherEnd()
        {
            // Travels the forward azimuth for the known distance. The end must fall within a metre
            // of Buninyong, and the arrival azimuth turned around by Opposite must equal the known
            // back azimuth.
            Distance.Direct(Flinders, Dms(306, 52, 5.37), 54972.271, out var point, out var azimuth2);
            Assert.True(Distance.GeoidDistance(point, Buninyong, out _) < 1);
            Assert.Equal(Dms(127, 10, 25.07), Direction.Opposite(azimuth2), 4);
        }

        [Fact]
        public void GeoMeasuresDegreesAlongTheMeridian()
        {
            // A degree of latitude on WGS 84 is 110574 m at the equator; a tree without coverage
            // counts as lying there.
            var geo = new Geo(null);
            Assert.InRange(geo.Distance(1.0), 110573, 110575);
            Assert.InRange(geo.Distance(new Coordinate(0, 0), new Coordinate(0, 1)), 110573, 110575);
        }
    }

    public class DirectionTests
    {
        [Theory]
        [InlineData(359, 1, 2)]
        [InlineData(10, 350, 20)]
        [InlineData(90, 270, 180)]
        [InlineData(45, 50, 5)]
        public void BearingDifferenceTakesTheShortWay(double a, double b, double expected)
        {
            // The difference never exceeds 180: 359 and 1 give 2, not 358, and 10 and 350 give 20.
            Assert.Equal(expected, Direction.RaznostAbs(a, b), 9);
        }

        [Fact]
        public void LineDirectionRunsFromFirstToLastPoint()
        {
            var f = new GeometryFactory();
            // The middle point lifts the line a little, yet the expected 90 is the bearing from
            // the first point to the last.
            var east = f.CreateLineString(new[] { new Coordinate(0, 0), new Coordinate(0.5, 0.001), new Coordinate(1, 0) });
            Assert.True(Direction.LineStringDirection(east, out var azimuth));
            Assert.Equal(90, azimuth, 6);
            var closed = f.CreateLineString(new[] { new Coordinate(0, 0), new Coordinate(1, 0), new Coordinate(1, 1), new Coordinate(0, 0) });
            // A closed line starts and ends at one point, so it has no direction and the call
            // returns false.
            Assert.False(Direction.LineStringDirection(closed, out _));
        }

        [Theory]
        [InlineData(275.416, "275.42")]
        [InlineData(12.5, "12.5")]
        [InlineData(90.0, "90")]
        public void FormatUsesAPointAndTwoDecimals(double value, string expected)
        {
            // Rounds to two decimals with a point separator and drops trailing zeros, so 275.416
            // gives 275.42 and 90.0 gives 90.
            Assert.Equal(expected, Direction.Format(value));
        }
    }

    public class SyntaxTests
    {
        [Theory]
        [InlineData("1,,3", true)]
        [InlineData(",4", true)]
        [InlineData("4/", true)]
        [InlineData("1, 2", true)]
        [InlineData("1;3", false)]
        [InlineData("1,a", false)]
        public void ListValues(string value, bool valid)
        {
            // Empty items around commas, a trailing slash and a space after a comma are accepted.
            // A semicolon separator or a letter fails.
            Assert.Equal(valid, ListIntCheck.IsValid(value));
        }

        [Theory]
        [InlineData("01.0+(04.0)", true)]
        [InlineData("(02.5)+01.0+(02.5)+01.0", true)]
        [InlineData("01.0+04.0", false)]
        [InlineData("01.0+(04.0)+(01.0)", false)]
        [InlineData("1,0+(4,0)", false)]
        [InlineData("01.0+", false)]
        [InlineData("01.0+(04.0", false)]
        public void SignalSequences(string sigseq, bool valid)
        {
            // Accepted sequences alternate plain and bracketed periods written as two digits, a
            // point and one digit. Two plain or two bracketed periods in a row fail, as do a comma
            // decimal, a trailing plus and an unclosed bracket.
            Assert.Equal(valid, SigSeq.Check2(sigseq));
        }
    }

    public class CoverTests
    {
        static readonly WKTReader Wkt = new WKTReader();

        [Theory]
        [InlineData("POLYGON((1 1,2 1,2 2,1 2,1 1))", true)]
        [InlineData("POLYGON((1 1,12 1,12 2,1 2,1 1))", false)]
        [InlineData("LINESTRING(5 5,20 5)", true)]
        [InlineData("LINESTRING(5 5,20 6)", false)]
        [InlineData("GEOMETRYCOLLECTION(POINT(50 50),LINESTRING(1 1,2 2))", true)]
        public void CoveredByAMixedCollection(string wkt, bool covered)
        {
            // The cover mixes a 10 by 10 square, a line from its east side out to x = 30, and a
            // lone point. A line from 5 5 to 20 5 is therefore covered partly by the square and
            // partly by the line, while one ending at 20 6 leaves both.
            var cover = Wkt.Read("GEOMETRYCOLLECTION(POLYGON((0 0,10 0,10 10,0 10,0 0)),LINESTRING(10 5,30 5),POINT(50 50))");
            Assert.Equal(covered, Multi.CoveredBy(Wkt.Read(wkt), cover));
        }

        [Fact]
        public void UnionLeavesOutNullAndInvalid()
        {
            var bowtie = Wkt.Read("POLYGON((0 0,1 1,1 0,0 1,0 0))");
            var square = Wkt.Read("POLYGON((0 0,1 0,1 1,0 1,0 0))");
            // The self-crossing bowtie is dropped as invalid, so the union is just the unit square
            // with area 1. With nothing valid left, the result is null.
            Assert.Equal(1, NtsOperations.Union(new[] { null, bowtie, square }).Area, 9);
            Assert.Null(NtsOperations.Union(new Geometry[] { null, bowtie }));
        }
    }

    public class AgencyTests
    {
        [Fact]
        public void ProducerCodesComeFromTheTable()
        {
            Assert.True(Agency.IsAgency("US"));
            // Codes match case-sensitively. ForMetadata gives the number followed by its code and
            // name in brackets, and gives only the bare number for 0.
            Assert.False(Agency.IsAgency("us"));
            Assert.Equal("550 (US - Office of Coast Survey, USA)", Agency.ForMetadata(550));
            Assert.Equal("0", Agency.ForMetadata(0));
        }
    }
}
