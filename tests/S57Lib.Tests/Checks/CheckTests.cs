/*
 * Builds small S-57 cells with CellWriter, saves each to a new temporary directory, reads it back
 * with S57Tree and asserts which errors the object checks of one feature report. Point, Area and
 * Line start from TreeTests.WellFormed and add feature 100 on an isolated node, a closed square
 * edge or a short edge. Some tests add more features or vectors before Check reads the file and
 * picks feature 100 by FRID.RCID. Most theories compare a space-joined list of error type names or
 * PdfNo values with an expected string, so "" means none and a repeated finding would show as a
 * repeated name.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.InvalidAttributeValue;
using S57Lib.S57ObjectError.InvalidStatusCombination;
using S57Lib.S57ObjectError.SBDARE;
using S57Lib.S57ObjectError.SECTR;
using S57Lib.S57Objects;
using S57Lib.Tests.Support;
using S57Lib.Tests.Tree;
using Xunit;

namespace S57Lib.Tests.Checks
{
    /// <summary>
    /// Each feature is added to a small cell (land west of 1.3E behind a coastline on edge 17,
    /// sea east of it), the cell is read by S57Tree and the feature's S57Object.Check() is read.
    /// </summary>
    public class CheckTests
    {
        private static S57Tree Read(CellWriter cell, bool scaminPolicy = false)
        {
            // A fresh subdirectory per call keeps the cells of separate tests apart; the file
            // takes its name from cell.Dsnm, "US5TEST1.000" unless changed.
            var path = Path.Combine(Directory.CreateTempSubdirectory("checks").FullName, cell.Dsnm);
            cell.Save(path);
            // ScaminPolicy is set before the file is read; only the Scamin theory turns it on.
            var tree = new S57Tree(null) { ScaminPolicy = scaminPolicy };
            // A failed read stops the test here, not later at an empty S57Objects query.
            Assert.True(tree.ReadFile(path));
            return tree;
        }

        /// <summary>
        /// Single throws unless exactly one object has the record id, so tests that add a second
        /// feature give it 101 and still check 100.
        /// </summary>
        private static List<Error> Check(CellWriter cell, uint rcid = 100, bool scaminPolicy = false) =>
            Read(cell, scaminPolicy).S57Objects.Single(o => o.FRID.RCID == rcid).Check();

        /// <summary>
        /// Casts the attribute to its numeric ATTL code, the form ATTF takes; the value stays text.
        /// </summary>
        private static (ushort, string) A(Attr attr, string value) => ((ushort)attr, value);

        /// <summary>Feature 100 on an isolated node at the given place.</summary>
        private static CellWriter Point(S57ObjectType objl, double lat, double lon, params (ushort, string)[] attrs)
        {
            var cell = TreeTests.WellFormed();
            // The vector is VI 100 and the feature FE 100: the same RCID in different record
            // names. CellWriter scales degrees by Comf, so 50.5 is written as 505000000.
            cell.Vector(RCNM.VI, 100).SG2D((lat, lon));
            cell.Feature(100, (ushort)objl, PRIM.P).ATTF(attrs).FSPT(RCNM.VI, 100);
            return cell;
        }

        /// <summary>Closed clockwise edge 101 (node 100) around 50.4-50.6N, lon..lon+0.2E.</summary>
        private static void Square(CellWriter cell, double lon)
        {
            // The node sits at the south-west corner and is both begin and end of edge 101; the
            // vertices go north, east, then south, so the ring runs clockwise back to the node.
            cell.Vector(RCNM.VC, 100).SG2D((50.4, lon));
            cell.Vector(RCNM.VE, 101).VRPT(RCNM.VC, 100, TOPI.B).VRPT(RCNM.VC, 100, TOPI.E)
                .SG2D((50.6, lon), (50.6, lon + 0.2), (50.4, lon + 0.2));
        }

        private static CellWriter Area(S57ObjectType objl, double lon, params (ushort, string)[] attrs)
        {
            var cell = TreeTests.WellFormed();
            Square(cell, lon);
            // The edge is used forward as the exterior boundary; with lon 1.6 the area covers
            // 1.6-1.8E, east of the land.
            cell.Feature(100, (ushort)objl, PRIM.A).ATTF(attrs).FSPT(RCNM.VE, 101, ORNT.F, USAG.E);
            return cell;
        }

        /// <summary>Line feature 100 on edge 17 (the coastline) or on edge 101 from 50.2N to 50.4N at lon.</summary>
        private static CellWriter Line(S57ObjectType objl, double? lon, params (ushort, string)[] attrs)
        {
            var cell = TreeTests.WellFormed();
            // Without lon the feature points at edge 17; with it, edge 101 joins nodes 100 and 102
            // with no vertices between, so it runs due north along that meridian.
            if (lon is double x)
            {
                cell.Vector(RCNM.VC, 100).SG2D((50.2, x));
                cell.Vector(RCNM.VC, 102).SG2D((50.4, x));
                cell.Vector(RCNM.VE, 101).VRPT(RCNM.VC, 100, TOPI.B).VRPT(RCNM.VC, 102, TOPI.E);
            }
            // Both branches are uint so the conditional matches the rcid parameter of FSPT.
            cell.Feature(100, (ushort)objl, PRIM.L).ATTF(attrs).FSPT(RCNM.VE, lon == null ? 17u : 101u);
            return cell;
        }

        [Theory]
        [InlineData("4", "1", "")]
        [InlineData("6", "3", "6/3")]
        [InlineData("4,6/6", "2,1/4", "6/1")]
        [InlineData("25", "1", "")]
        public void SbdareNatsurNatquaPairOutsideTheTableIsReportedOnce(string natsur, string natqua, string expected)
        {
            // NATSUR and NATQUA are comma-separated lists; the expected text is NATSUR/NATQUE of
            // each pair that should be reported once, and "" means every pair is accepted.
            var errors = Check(Point(S57ObjectType.SBDARE, 50.5, 1.7, A(Attr.NATSUR, natsur), A(Attr.NATQUA, natqua)));

            Assert.Equal(expected, string.Join(" ", errors.OfType<NatsurNatqua>().Select(e => $"{e.NATSUR}/{e.NATQUE}")));
        }

        [Theory]
        [InlineData("-1", "3", true)]
        [InlineData("", "3", true)]
        [InlineData("-1", "4", false)]
        [InlineData("1", "3", false)]
        public void AreaSbdareInIntertidalDepareNeedsWatlev4(string drval1, string watlev, bool reported)
        {
            // SBDARE 100 and DEPARE 101 share edge 101, so the sand area lies exactly on a DEPARE
            // with DRVAL2 5.
            var cell = TreeTests.WellFormed();
            Square(cell, 1.6);
            cell.Feature(100, (ushort)S57ObjectType.SBDARE, PRIM.A).ATTF(A(Attr.WATLEV, watlev)).FSPT(RCNM.VE, 101, ORNT.F, USAG.E);
            cell.Feature(101, (ushort)S57ObjectType.DEPARE, PRIM.A, grup: 1).ATTF(A(Attr.DRVAL1, drval1), A(Attr.DRVAL2, "5"))
                .FSPT(RCNM.VE, 101, ORNT.F, USAG.E);

            // A negative or empty DRVAL1 with WATLEV 3 is reported; WATLEV 4, or DRVAL1 1, is not.
            Assert.Equal(reported, Check(cell).OfType<IntertidalSbdareWatlev>().Any());
        }

        [Theory]
        [InlineData(Attr.OBJNAM, "North Sea", 0)]
        [InlineData(Attr.CATSEA, "4", 0)]
        [InlineData(Attr.INFORM, "x", 1)]
        public void SeaareNeedsCatseaOrObjnam(Attr attr, string value, int count)
        {
            // The only attribute given decides it: OBJNAM or CATSEA gives no OneOfMandAttr
            // finding, INFORM alone gives one.
            var errors = Check(Point(S57ObjectType.SEAARE, 50.5, 1.7, A(attr, value)));

            Assert.Equal(count, errors.OfType<RequiredField>().Count(e => e.SpecialTitle == "OneOfMandAttr"));
        }

        [Theory]
        [InlineData(null, "SlconsLineCoalne")]
        [InlineData(1.6, "")]
        public void SlconsLineSharingACoalneEdge(double? lon, string expected)
        {
            // Null puts the line on coastline edge 17 and must give SlconsLineCoalne; at 1.6E it
            // lies at sea and must give no error numbered 51.
            var errors = Check(Line(S57ObjectType.SLCONS, lon));

            Assert.Equal(expected, string.Join(" ", errors.Where(e => e.No.StartsWith("51")).Select(e => e.GetType().Name)));
        }

        [Theory]
        [InlineData(null, true)]
        [InlineData("1", true)]
        [InlineData("3", false)]
        public void SlconsAreaOnLandSharingACoalneEdge(string watlev, bool reported)
        {
            // Edge 100 runs from node 6 to node 3 west of the coastline; the area lies between it
            // and the coastline edge 17.
            var cell = TreeTests.WellFormed();
            TreeTests.Edge(cell, 100, 6, 3, (50.5, 1.2));
            var slcons = cell.Feature(100, (ushort)S57ObjectType.SLCONS, PRIM.A);
            if (watlev != null)
                slcons.ATTF(A(Attr.WATLEV, watlev));
            // Edge 100 forward and edge 17 reversed together close the area's ring; an absent
            // WATLEV or "1" is reported, "3" is not.
            slcons.FSPT(RCNM.VE, 100, ORNT.F, USAG.E).FSPT(RCNM.VE, 17, ORNT.R, USAG.E);

            Assert.Equal(reported, Check(cell).Any(e => e.GetType().Name == "SlconsAreaCoalne"));
        }

        [Theory]
        [InlineData(1.1, false)]
        [InlineData(1.7, true)]
        public void SlogrdNotCoveredByLand(double lon, bool reported)
        {
            // At 1.1E the point lies on the land and passes; at 1.7E it lies at sea and gives
            // error 53a.
            var errors = Check(Point(S57ObjectType.SLOGRD, 50.5, lon));

            Assert.Equal(reported, errors.Any(e => e.No == "53a"));
        }

        [Theory]
        [InlineData(1.1, false)]
        [InlineData(1.7, true)]
        [InlineData(null, true)]
        public void SlotopNotWithinLand(double? lon, bool reported)
        {
            // A line on coastline edge 17 is reported like one at sea, so a line on the coastline
            // does not count as within land.
            var errors = Check(Line(S57ObjectType.SLOTOP, lon));

            Assert.Equal(reported, errors.Any(e => e.No == "53b"));
        }

        [Theory]
        [InlineData(S57ObjectType.LIGHTS, "45", null, nameof(SECTR2))]
        [InlineData(S57ObjectType.LIGHTS, null, "45", nameof(SECTR1))]
        [InlineData(S57ObjectType.LIGHTS, "0", "360", nameof(Sectr1Sectr2Equal))]
        [InlineData(S57ObjectType.LIGHTS, "10", "20", "")]
        [InlineData(S57ObjectType.RTPBCN, null, "90", nameof(SECTR1))]
        [InlineData(S57ObjectType.RTPBCN, "90", "90", nameof(Sectr1Sectr2Equal))]
        public void SectorLimitsMissingOrEqualAreReportedOnce(S57ObjectType objl, string sectr1, string sectr2, string expected)
        {
            var attrs = new List<(ushort, string)>();
            // A null limit leaves the attribute out entirely, unlike an empty value; 0 and 360
            // count as equal limits.
            if (sectr1 != null) attrs.Add(A(Attr.SECTR1, sectr1));
            if (sectr2 != null) attrs.Add(A(Attr.SECTR2, sectr2));

            var errors = Check(Point(objl, 50.5, 1.7, attrs.ToArray()));

            // Each case expects exactly one Sectr1Sectr2 finding, or none for 10 to 20.
            Assert.Equal(expected, string.Join(" ", errors.OfType<Sectr1Sectr2>().Select(e => e.GetType().Name)));
        }

        [Theory]
        [InlineData(S57ObjectType.SEAARE, true, "ScaminNotDefined")]
        [InlineData(S57ObjectType.SEAARE, false, "")]
        [InlineData(S57ObjectType.UWTROC, true, "ScaminNotDefined")]
        [InlineData(S57ObjectType.SLCONS, true, "ScaminNotPermitted")]
        public void ScaminPolicyFindingsAreReportedOnceAndOnlyWithThePolicy(S57ObjectType objl, bool policy, string expected)
        {
            // Arms return arrays of the same tuple type; UWTROC gets VALSOU 35 and WATLEV 3,
            // SLCONS an explicit SCAMIN 89999.
            var attrs = objl switch
            {
                S57ObjectType.UWTROC => new[] { A(Attr.VALSOU, "35"), A(Attr.WATLEV, "3") },
                S57ObjectType.SLCONS => new[] { A(Attr.SCAMIN, "89999") },
                _ => new[] { A(Attr.OBJNAM, "North Sea") },
            };

            var errors = Check(Point(objl, 50.5, 1.7, attrs), scaminPolicy: policy);

            // Findings numbered Scamin are compared by PdfNo; the same SEAARE without the policy
            // gives none.
            Assert.Equal(expected, string.Join(" ", errors.Where(e => e.No == "Scamin").Select(e => e.PdfNo)));
        }

        [Theory]
        [InlineData("357", false)]
        [InlineData("180", true)]
        [InlineData(null, false)]
        public void OneWayTrackOrientAgainstItsGeodesicBearing(string orient, bool reported)
        {
            // Edge 101 runs due north.
            var attrs = new List<(ushort, string)> { A(Attr.CATTRK, "1"), A(Attr.TRAFIC, "3") };
            // The edge runs due north, bearing 0: ORIENT 357 is taken as agreeing, 180 as opposed,
            // and a missing ORIENT is not reported.
            if (orient != null) attrs.Add(A(Attr.ORIENT, orient));

            var errors = Check(Line(S57ObjectType.RCRTCL, 1.6, attrs.ToArray()));

            Assert.Equal(reported, errors.Any(e => e.GetType().Name == "RcrtclOrient"));
        }

        [Theory]
        [InlineData("1,7", "559a")]
        [InlineData("3,4", "559b")]
        [InlineData("16,17", "559f")]
        [InlineData("1,3", "")]
        public void StatusCombinationRaisesTheErrorOfItsRule(string status, string expected)
        {
            // Each listed STATUS pair maps to one PdfNo; "1,3" must raise no
            // InvalidStatusCombination.
            var errors = Check(Point(S57ObjectType.LIGHTS, 50.5, 1.7, A(Attr.STATUS, status)));

            Assert.Equal(expected, string.Join(" ", errors.OfType<InvalidStatusCombination>().Select(e => e.PdfNo)));
        }

        [Theory]
        [InlineData(S57ObjectType.CBLARE, Attr.CATCBL, "3", nameof(InvalidAttributeValue8))]
        [InlineData(S57ObjectType.CBLARE, Attr.CATCBL, "1", "")]
        [InlineData(S57ObjectType.CBLSUB, Attr.CONDTN, "2", nameof(InvalidAttributeValue7))]
        [InlineData(S57ObjectType.CBLSUB, Attr.CONDTN, "1", "")]
        [InlineData(S57ObjectType.M_SREL, Attr.SURTYP, "3", nameof(InvalidAttributeValue10))]
        [InlineData(S57ObjectType.M_SREL, Attr.SURTYP, "2", "")]
        [InlineData(S57ObjectType.M_UNIT, Attr.HUNITS, "3", nameof(InvalidAttributeValue10))]
        public void AttributeValueChecksNowApplied(S57ObjectType objl, Attr attr, string value, string expected)
        {
            // CBLSUB is tested on a line, the other classes on the square at 1.6E.
            var cell = objl == S57ObjectType.CBLSUB ? Line(objl, 1.6, A(attr, value)) : Area(objl, 1.6, A(attr, value));

            var errors = Check(cell).OfType<S57ObjectError.InvalidAttributeValue.InvalidAttributeValue>();

            // InvalidAttributeValue9 findings are left out, so the expected string names only the
            // variant tied to the attribute under test.
            Assert.Equal(expected, string.Join(" ", errors.Where(e => e is not InvalidAttributeValue9).Select(e => e.GetType().Name)));
        }

        [Theory]
        [InlineData("6", true)]
        [InlineData("3", false)]
        [InlineData("", false)]
        public void ObstructionOfUnknownDepthTakesWatlev3To5OrUnknown(string watlev, bool reported)
        {
            // VALSOU is written with an empty value, so the obstruction has a VALSOU of unknown
            // depth; WATLEV 6 is reported, 3 and empty are not.
            var errors = Check(Point(S57ObjectType.OBSTRN, 50.5, 1.7, A(Attr.VALSOU, ""), A(Attr.WATLEV, watlev)));

            Assert.Equal(reported, errors.OfType<S57ObjectError.OBSTRN.ObstrnAttributeCombination>().Any());
        }

        [Theory]
        [InlineData(1.2, 1.4, false, true)]
        [InlineData(1.5, 1.7, true, true)]
        [InlineData(1.5, 1.7, false, false)]
        public void RecommendedTrackCrossingLandOrADryAreaIsNotNavigable(double from, double to, bool dryArea, bool reported)
        {
            // The track runs east along 50.5N; the land lies west of 1.31E, the dry area on 1.6-1.8E.
            var cell = TreeTests.WellFormed();
            // The dry area is the square at 1.6-1.8E with WATLEV 2; without it the 1.5-1.7E track
            // crosses only sea and passes.
            if (dryArea)
            {
                Square(cell, 1.6);
                cell.Feature(101, (ushort)S57ObjectType.SBDARE, PRIM.A).ATTF(A(Attr.WATLEV, "2")).FSPT(RCNM.VE, 101, ORNT.F, USAG.E);
            }
            cell.Vector(RCNM.VC, 110).SG2D((50.5, from));
            cell.Vector(RCNM.VC, 111).SG2D((50.5, to));
            // Edge 112 has no vertices between its nodes, so the track is the straight segment
            // along 50.5N; the 1.2-1.4E run crosses the land edge near 1.31E.
            cell.Vector(RCNM.VE, 112).VRPT(RCNM.VC, 110, TOPI.B).VRPT(RCNM.VC, 111, TOPI.E);
            cell.Feature(100, (ushort)S57ObjectType.RECTRC, PRIM.L).ATTF(A(Attr.CATTRK, "1")).FSPT(RCNM.VE, 112);

            Assert.Equal(reported, Check(cell).Any(e => e.GetType().Name == "RectrcNotNavigable"));
        }

        [Theory]
        [InlineData(S57ObjectType.M_SDAT, "SoundingDatumOverlap")]
        [InlineData(S57ObjectType.M_VDAT, "VerticalDatumOfDataOverlap")]
        public void DatumAreaHoldingAnotherOneOverlapsIt(S57ObjectType objl, string expected)
        {
            var cell = Area(objl, 1.6);
            cell.Vector(RCNM.VC, 102).SG2D((50.45, 1.65));
            // The second ring, 50.45-50.55N by 1.65-1.75E, lies wholly inside the first square and
            // is given the same object class.
            cell.Vector(RCNM.VE, 103).VRPT(RCNM.VC, 102, TOPI.B).VRPT(RCNM.VC, 102, TOPI.E)
                .SG2D((50.55, 1.65), (50.55, 1.75), (50.45, 1.75));
            cell.Feature(101, (ushort)objl, PRIM.A).FSPT(RCNM.VE, 103, ORNT.F, USAG.E);

            Assert.Contains(Check(cell), e => e.GetType().Name == expected);
        }

        [Theory]
        [InlineData("10", "20", true)]
        [InlineData("20", "30", false)]
        public void CoLocatedLightsWithOverlappingSectors(string sectr1, string sectr2, bool reported)
        {
            var cell = Point(S57ObjectType.LIGHTS, 50.5, 1.7, A(Attr.SECTR1, "10"), A(Attr.SECTR2, "20"));
            // Both lights stand on node 100; 10-20 against 10-20 overlaps, while 20-30 only meets
            // the first sector at 20 and passes.
            cell.Feature(101, (ushort)S57ObjectType.LIGHTS, PRIM.P).ATTF(A(Attr.SECTR1, sectr1), A(Attr.SECTR2, sectr2)).FSPT(RCNM.VI, 100);

            Assert.Equal(reported, Check(cell).Any(e => e.GetType().Name == "LightSectorsOverlap"));
        }

        [Theory]
        [InlineData("1", "SoundgLessEqDrval1")]
        [InlineData("3", "SoundgExpsou3Depare")]
        public void SoundingAtTheShoalLimitOfItsDepthArea(string expsou, string expected)
        {
            var cell = TreeTests.WellFormed();
            // Depth 0.0 times Somf is written as 0; only errors numbered 17 are compared, so
            // EXPSOU alone decides which one is expected.
            cell.Vector(RCNM.VI, 100).SG3D((50.5, 1.7, 0.0));
            cell.Feature(100, (ushort)S57ObjectType.SOUNDG, PRIM.P).ATTF(A(Attr.EXPSOU, expsou)).FSPT(RCNM.VI, 100);

            Assert.Equal(expected, string.Join(" ", Check(cell).Where(e => e.No.StartsWith("17")).Select(e => e.GetType().Name)));
        }

        [Fact]
        public void PointFeatureWithAUsageIsCritical()
        {
            var cell = TreeTests.WellFormed();
            cell.Vector(RCNM.VI, 100).SG2D((50.5, 1.7));
            // The usage is put on a point's spatial pointer; the finding is read from the tree's
            // Errors, not from Check, and must be critical.
            cell.Feature(100, (ushort)S57ObjectType.LNDMRK, PRIM.P).FSPT(RCNM.VI, 100, usag: USAG.E);

            Assert.Equal(Cat.C, Read(cell).Errors.Single(e => e.GetType().Name == "PointFeatureUSAG").Cat);
        }

        [Theory]
        [InlineData("SY(BRTHNO01);SY(BOYSAW12);TX('V-AIS',3,2,2,'15110',2,0,CHMGD,11)", false)]
        [InlineData("SY(BRTHNO01);SY(BOYSAW12); TX('V-AIS',3,2,2,'15110',2,0,CHMGD,11)", true)]
        public void NewobjPassesOnlyAsATableEntry(string symins, bool reported)
        {
            // The two SYMINS strings differ only by a space after the second semicolon; the exact
            // text passes, the spaced one gives NewobjDefn.
            var errors = Check(Point(S57ObjectType.NEWOBJ, 50.5, 1.7, A(Attr.CLSDEF, "A Virtual object marking safe water"),
                A(Attr.CLSNAM, "Virtual AtoN, Safe Water"), A(Attr.SYMINS, symins)));

            Assert.Equal(reported, errors.OfType<S57ObjectError.NEWOBJ.NewobjDefn>().Any());
        }

        [Fact]
        public void VerticalAttributesKeepTheirReadValueOrStayUnset()
        {
            // VERLEN "12.5" must come back as "12.5" with no ListAttributeFormat error on the
            // record, and FORSTC without VERDAT keeps it null.
            var dam = Read(Point(S57ObjectType.DAMCON, 50.5, 1.7, A(Attr.VERLEN, "12.5"))).S57Objects.OfType<DAMCON>().Single();
            var fort = Read(Point(S57ObjectType.FORSTC, 50.5, 1.7)).S57Objects.OfType<FORSTC>().Single();

            Assert.Equal("12.5", $"{dam.VERLEN}");
            Assert.DoesNotContain(dam.FRID.Errors, e => e.GetType().Name == "ListAttributeFormat");
            Assert.Null(fort.VERDAT);
        }
    }
}
