/*
 * Builds S-57 cells with CellWriter, saves them with any update files to temporary directories,
 * reads them with S57Tree, and checks the errors, objects and derived values that the tree
 * reports. Build is the common generator: each optional argument changes one vector or feature of
 * the well-formed cell. Breaking maps a rule name to a cell that breaks that rule, editing records
 * or dataset parameters where Build has no switch. Read writes the base and its updates under
 * consecutive extensions and opens the last one written.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.FeatureError.AreaError;
using S57Lib.Progress;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError;
using S57Lib.S57DocumentError.InvalidRCNM;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.InvalidAttributeValue;
using S57Lib.S57ObjectError.SOUNDG;
using S57Lib.S57ObjectError.UWTROC;
using S57Lib.S57Objects;
using S57Lib.Tests.Support;
using Xunit;

namespace S57Lib.Tests.Tree
{
    public class TreeTests
    {
        /// <summary>
        /// A cell 50-51N 1-2E: land west of 1.3E behind a coastline, one depth area 0-10 m east of
        /// it, coverage, navigational system and quality over all, a 5 m sounding and a lit
        /// lateral buoy.
        /// </summary>
        internal static CellWriter WellFormed() => Build();

        /// <summary>
        /// boyshp null omits attribute 4 on the buoy. unclosed drops edge 15 from both eastern
        /// areas. buoyAt moves node 22. foid gives the sounding fidn 37, the same FOID as feature
        /// 37. natf adds a NATF value written without a terminator. depth sets the sounding. rock
        /// adds feature 41 at the sounding's position. shoal adds an inner ring.
        /// </summary>
        internal static CellWriter Build(string boyshp = "2", bool unclosed = false, (double, double)? buoyAt = null, bool foid = false, bool natf = false, double depth = 5.0, bool rock = false, bool shoal = false)
        {
            var cell = new CellWriter { Dsnm = "GB500001.000", Agen = 540 };
            // SG3D scales depth by Somf 10, so the default 5.0 m is stored as 50.
            cell.Vector(RCNM.VI, 21).SG3D((50.5, 1.6, depth));
            cell.Vector(RCNM.VI, 22).SG2D(buoyAt ?? (50.6, 1.7));
            // Node 24 has the same position as sounding node 21; that shared position is what the
            // rock case relies on.
            if (rock)
                cell.Vector(RCNM.VI, 24).SG2D((50.5, 1.6));
            // Nodes 1-6 frame the cell, with nodes 3 and 6 at 1.3E. Edges 11-16 run round the
            // border. Edge 17 joins node 6 to node 3 through 50.5N 1.31E and splits the cell into
            // a west part (11, 12, reversed 17, 16) and an east part (17, 13, 14, 15).
            cell.Vector(RCNM.VC, 1).SG2D((50.0, 1.0));
            cell.Vector(RCNM.VC, 2).SG2D((51.0, 1.0));
            cell.Vector(RCNM.VC, 3).SG2D((51.0, 1.3));
            cell.Vector(RCNM.VC, 4).SG2D((51.0, 2.0));
            cell.Vector(RCNM.VC, 5).SG2D((50.0, 2.0));
            cell.Vector(RCNM.VC, 6).SG2D((50.0, 1.3));
            Edge(cell, 11, 1, 2);
            Edge(cell, 12, 2, 3);
            Edge(cell, 13, 3, 4);
            Edge(cell, 14, 4, 5);
            Edge(cell, 15, 5, 6);
            Edge(cell, 16, 6, 1);
            Edge(cell, 17, 6, 3, (50.5, 1.31));
            if (shoal)
            {
                // A clockwise square in the east part from 50.4N 1.5E, closed by starting and
                // ending edge 18 at node 7.
                cell.Vector(RCNM.VC, 7).SG2D((50.4, 1.5));
                Edge(cell, 18, 7, 7, (50.45, 1.5), (50.45, 1.55), (50.4, 1.55));
            }

            // Features 31 and 32 cover the whole cell through edges 11-16, each with usage C.
            Area(cell.Feature(31, 302, PRIM.A).ATTF((18, "1")), USAG.C, 11, 12, 13, 14, 15, 16);
            Area(cell.Feature(32, 306, PRIM.A).ATTF((109, "1")), USAG.C, 11, 12, 13, 14, 15, 16);
            // Features 33 and 34 split the cell along edge 17 into west and east, with different
            // values of attribute 72.
            Area(cell.Feature(33, 308, PRIM.A).ATTF((72, "6")), USAG.C, 11, 12, -17, 16);
            Area(cell.Feature(34, 308, PRIM.A).ATTF((72, "2")), USAG.C, unclosed ? new[] { 17, 13, 14 } : new[] { 17, 13, 14, 15 });
            Area(cell.Feature(35, 71, PRIM.A, grup: 1), USAG.C, 11, 12, -17, 16);
            // Attributes 87 and 88 give the 0 to 10 m range of the east depth area.
            var depare = cell.Feature(36, 42, PRIM.A, grup: 1).ATTF((87, "0"), (88, "10"));
            Area(depare, USAG.C, unclosed ? new[] { 17, 13, 14 } : new[] { 17, 13, 14, 15 });
            if (shoal)
            {
                // The ring is a reversed interior boundary of feature 36 and the exterior of
                // feature 42, whose range of -1 to 0 m is shallower than the 0 to 10 m area around
                // it.
                depare.FSPT(RCNM.VE, 18, ORNT.R, USAG.I);
                cell.Feature(42, 42, PRIM.A, grup: 1).ATTF((87, "-1"), (88, "0")).FSPT(RCNM.VE, 18, ORNT.F, USAG.E);
            }
            // Feature 37 is a line on edge 17, which later tests use as the coastline.
            cell.Feature(37, 30, PRIM.L).FSPT(RCNM.VE, 17, ORNT.R);
            cell.Feature(38, 129, PRIM.P, fidn: foid ? 37 : null).FSPT(RCNM.VI, 21);
            var buoy = cell.Feature(39, 17, PRIM.P);
            if (boyshp != null)
                buoy.ATTF((4, boyshp));
            // FFPT uses the cell's Agen 540 and fidn 40, which is the FOID of feature 40 written
            // below on the same node 22.
            buoy.ATTF((36, "1"), (75, "3")).FSPT(RCNM.VI, 22).FFPT(40, RIND.S);
            if (natf)
                buoy.Field("NATF", (ushort)116, CellWriter.Fixed("Buoy"));
            if (rock)
                cell.Feature(41, 153, PRIM.P).ATTF((187, "3"), (179, "5")).FSPT(RCNM.VI, 24);
            cell.Feature(40, 75, PRIM.P).ATTF((75, "3"), (107, "2"), (141, "(1)"), (142, "5")).FSPT(RCNM.VI, 22);
            return cell;
        }

        /// <summary>
        /// Only interior vertices go in inner, since the ends are the connected nodes. When from
        /// equals to, the edge is a closed ring.
        /// </summary>
        internal static void Edge(CellWriter cell, uint rcid, uint from, uint to, params (double, double)[] inner) =>
            cell.Vector(RCNM.VE, rcid).VRPT(RCNM.VC, from, TOPI.B).VRPT(RCNM.VC, to, TOPI.E).SG2D(inner);

        /// <summary>
        /// Exterior boundary edges, clockwise; a negative id is used reversed. Edges 11-16 lie on
        /// the data limit and take the given usage.
        /// </summary>
        internal static void Area(CellWriter.Rec feature, USAG limit, params int[] edges)
        {
            // Edge 17 is off the data limit, so it always gets usage E. For example, (USAG.C, 11,
            // 12, -17, 16) gives 11 F C, 12 F C, 17 R E and 16 F C.
            foreach (var e in edges)
                feature.FSPT(RCNM.VE, (uint)Math.Abs(e), e < 0 ? ORNT.R : ORNT.F, Math.Abs(e) == 17 ? USAG.E : limit);
        }

        /// <summary>
        /// Each update is saved under the extension of its UPDN (Updn "1" becomes .001), and path
        /// is left at the last file written, which is the file ReadFile opens. With no updates the
        /// .000 base is opened.
        /// </summary>
        internal static S57Tree Read(CellWriter cell, out bool read, CheckFilter filter = null, params CellWriter[] updates)
        {
            var dir = Directory.CreateTempSubdirectory("tree").FullName;
            var path = Path.Combine(dir, cell.Dsnm);
            cell.Save(path);
            foreach (var update in updates)
                update.Save(path = Path.ChangeExtension(path, int.Parse(update.Updn).ToString("D3")));
            var tree = new S57Tree(filter);
            read = tree.ReadFile(path);
            return tree;
        }

        [Fact]
        public void WellFormedCellGivesNoFindingAndEndsAtTheLastStep()
        {
            var tree = Read(WellFormed(), out var read);

            Assert.True(read);
            // Features 31 to 40 give the ten objects.
            Assert.Equal(10, tree.S57Objects.Count);
            Assert.Empty(tree.Errors.Select(e => $"{e.No} {e.XmlMessage}"));
            // Reading ended at the Attribute step with progress at its maximum.
            Assert.Equal(Step.Attribute, tree.StepProgress.Step);
            Assert.Equal(tree.StepProgress.MaxProgress, tree.StepProgress.Progress);
            Assert.True(tree.TimeStart <= tree.TimePreprocessed && tree.TimePreprocessed <= tree.TimeValidated);
        }

        /// <summary>
        /// Each pair holds a rule name, which Breaking turns into a cell, and the type name of the
        /// error that rule should raise.
        /// </summary>
        public static TheoryData<string, string> Broken => new()
        {
            { "duplicate NAME", "DuplicateRcnmRcid" },
            { "RCID 0", nameof(InvalidRCID) },
            { "feature RCNM", nameof(InvalidRCNMFRID) },
            { "NATF without unit terminator", "MissingUnitTerminator" },
            { "no BOYSHP", nameof(RequiredField) },
            { "BOYSHP 99", nameof(InvalidAttributeValue10) },
            { "ring not closed", nameof(RingNotClosed) },
            { "buoy on land", nameof(FloatingAtonOnLand) },
            { "one FOID twice", nameof(DuplicateFoid) },
            { "update deletes a missing feature", "UpdateObjDoesntExist" },
            { "sounding deeper than its depth area", nameof(SoundgGreaterDrval2) },
            { "rock at a sounding", nameof(UwtrocIntersectsSoundg) },
            { "sounding datum mean sea level", "SdatNotLowWater" },
        };

        [Theory]
        [MemberData(nameof(Broken))]
        public void CellBreakingOneRuleGivesThatRulesError(string rule, string error)
        {
            // Only rules starting with "update" also get the update file from DeleteMissing.
            var tree = Read(Breaking(rule), out var read, null, rule.StartsWith("update") ? DeleteMissing() : Array.Empty<CellWriter>());

            Assert.True(read);
            // The check matches on the type name only, so the string entries in Broken need no
            // type.
            Assert.Contains(tree.Errors, e => e.GetType().Name == error);
        }

        [Fact]
        public void CheckFilterNamingOneAnalyzerRunsOnlyThatOne()
        {
            // Naming DuplicateFoid in DocumentAnalizers limits the run to that analyzer.
            var filter = new CheckFilter { DocumentAnalizers = { typeof(S57DocumentAnalizer.DuplicateFoid) } };
            // Moving the buoy to 1.2E places it west of edge 17, on land, while foid duplicates
            // feature 37's FOID.
            var tree = Read(Build(buoyAt: (50.6, 1.2), foid: true), out _, filter);

            // DuplicateFoid raises checks 503, 560a and 560b; the buoy on land goes unreported.
            Assert.Equal(new[] { nameof(DuplicateFoid), nameof(DuplicateFoidGeom), nameof(FoidFeatureClassAttribute) },
                tree.Errors.Select(e => e.GetType().Name).Distinct().Order());
        }

        [Fact]
        public void DepthAreaSurroundedByDeeperWaterIsIsolatedShallow()
        {
            // Maps each depth area's RCID to its type. Area 36 has the ring as a hole, and area 42
            // fills that hole.
            var depares = Read(Build(shoal: true), out _).DEPARES.ToDictionary(d => d.FRID.RCID, d => d.DEPAREType);

            Assert.Equal(DEPAREType.Normal, depares[36]);
            Assert.Equal(DEPAREType.IsolatedShallow, depares[42]);
        }

        /// <summary>
        /// A depth contour on its own edge beside the coastline's edge 17: on an edge of equal
        /// geometry it coincides; on one lying along half of edge 17 it coincides with a problem edge.
        /// </summary>
        [Theory]
        [InlineData(3u, false)]
        [InlineData(7u, true)]
        public void FeaturesOnEdgesLyingOnOneAnotherCoincide(uint end, bool problem)
        {
            var cell = WellFormed();
            // Node 7 sits at the inner vertex of edge 17.
            cell.Vector(RCNM.VC, 7).SG2D((50.5, 1.31));
            // With end 3, edge 19 repeats edge 17's geometry through 50.5N 1.31E. With end 7, it
            // covers only edge 17's southern half.
            Edge(cell, 19, 6, end, end == 3 ? new[] { (50.5, 1.31) } : Array.Empty<(double, double)>());
            cell.Feature(42, 43, PRIM.L).ATTF((174, "0")).FSPT(RCNM.VE, 19, ORNT.F);

            var tree = Read(cell, out _);
            var coalne = tree.FRIDS.Values.Single(f => f.RCID == 37);
            var depcnt = tree.FRIDS.Values.Single(f => f.RCID == 42);

            // Both cases must coincide. Only the partial overlap sets haveProblemVRID.
            Assert.True(tree.Coincindent.IsCoincindent(coalne, depcnt, out _, out var haveProblemVRID));
            Assert.Equal(problem, haveProblemVRID);
        }

        /// <summary>
        /// A drying mooring facility or pylon area in a cell with no land at all is not covered by
        /// land.
        /// </summary>
        [Theory]
        [InlineData(S57ObjectType.MORFAC, "MorfacWatlevLndare")]
        [InlineData(S57ObjectType.PYLONS, "PylonsNotCoveredByLndare")]
        public void DryingStructureInACellWithoutLandIsNotCoveredByLand(S57ObjectType objl, string error)
        {
            var cell = new CellWriter { Dsnm = "GB500001.000", Agen = 540 };
            cell.Vector(RCNM.VC, 1).SG2D((50.4, 1.6));
            // One closed ring is the only geometry in the cell, so no land feature exists.
            Edge(cell, 2, 1, 1, (50.6, 1.6), (50.6, 1.8), (50.4, 1.8));
            cell.Feature(10, 302, PRIM.A).ATTF((18, "1")).FSPT(RCNM.VE, 2, ORNT.F, USAG.C);
            // The structure gets attribute WATLEV 2 and uses the same ring as the coverage feature
            // 10.
            cell.Feature(11, (ushort)objl, PRIM.A).ATTF(((ushort)Attr.WATLEV, "2")).FSPT(RCNM.VE, 2, ORNT.F, USAG.E);

            var tree = Read(cell, out var read);

            Assert.True(read);
            Assert.Contains(tree.Errors, e => e.GetType().Name == error);
        }

        [Fact]
        public void UnreadableCellGivesFalseWithoutThrowing()
        {
            var dir = Directory.CreateTempSubdirectory("tree").FullName;
            var path = Path.Combine(dir, "GB500001.000");
            // The first 200 bytes stop part-way through the cell, and ReadFile must report false
            // rather than throw.
            File.WriteAllBytes(path, WellFormed().ToBytes()[..200]);

            Assert.False(new S57Tree(null).ReadFile(path));
        }

        private static CellWriter Breaking(string rule)
        {
            // Rules that Build covers map to its arguments. The others start from the well-formed
            // cell and are changed below.
            var cell = rule switch
            {
                "NATF without unit terminator" => Build(natf: true),
                "no BOYSHP" => Build(boyshp: null),
                "BOYSHP 99" => Build(boyshp: "99"),
                "ring not closed" => Build(unclosed: true),
                "buoy on land" => Build(buoyAt: (50.6, 1.2)),
                "one FOID twice" => Build(foid: true),
                "sounding deeper than its depth area" => Build(depth: 12.0),
                "rock at a sounding" => Build(rock: true),
                _ => WellFormed(),
            };
            if (rule == "sounding datum mean sea level")
                cell.Sdat = 3;
            if (rule == "duplicate NAME")
                cell.Feature(38, 129, PRIM.P, fidn: 90).FSPT(RCNM.VI, 21);
            if (rule == "RCID 0")
                cell.Feature(0, 129, PRIM.P, fidn: 90).FSPT(RCNM.VI, 21);
            if (rule == "feature RCNM")
                cell.Feature(90, 129, PRIM.P, rcnm: RCNM.VI).FSPT(RCNM.VI, 21);
            return cell;
        }

        private static CellWriter[] DeleteMissing()
        {
            var update = CellWriter.Update(1);
            update.Dsnm = "GB500001.001";
            // Agen matches the base, while Dsnm goes only into DSID, because Read names the file
            // from Updn.
            update.Agen = 540;
            update.Uadt = "        ";
            // fidn 0 writes the FRID alone. RCID 99 is absent from the base, so the deletion has
            // nothing to delete.
            update.Feature(99, 129, PRIM.P, RUIN.D, rver: 2, fidn: 0);
            return new[] { update };
        }
    }
}
