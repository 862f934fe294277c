using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Tests.Support;
using Xunit;
using Xunit.Abstractions;

namespace S57Lib.Tests.Tree
{
    public class TreeTests
    {
        private readonly ITestOutputHelper output;
        public TreeTests(ITestOutputHelper output) => this.output = output;

        /// <summary>
        /// A cell 50-51N 1-2E: land west of 1.3E behind a coastline, one depth area 0-10 m east of
        /// it, coverage and quality over all, a 5 m sounding, a light on land and a lateral buoy.
        /// </summary>
        internal static CellWriter WellFormed() => Build();

        internal static CellWriter Build(string boyshp = "2", bool unclosed = false, (double, double)? buoyAt = null, bool foid = false, bool natf = false)
        {
            var cell = new CellWriter { Dsnm = "GB500001.000", Agen = 540 };
            cell.Vector(RCNM.VI, 21).SG3D((50.5, 1.6, 5.0));
            cell.Vector(RCNM.VI, 22).SG2D(buoyAt ?? (50.6, 1.7));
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

            Area(cell.Feature(31, 302, PRIM.A).ATTF((18, "1")), USAG.C, 11, 12, 13, 14, 15, 16);
            Area(cell.Feature(32, 306, PRIM.A).ATTF((109, "1")), USAG.C, 11, 12, 13, 14, 15, 16);
            Area(cell.Feature(33, 308, PRIM.A).ATTF((72, "6")), USAG.C, 11, 12, -17, 16);
            Area(cell.Feature(34, 308, PRIM.A).ATTF((72, "2")), USAG.C, unclosed ? new[] { 17, 13, 14 } : new[] { 17, 13, 14, 15 });
            Area(cell.Feature(35, 71, PRIM.A, grup: 1), USAG.C, 11, 12, -17, 16);
            Area(cell.Feature(36, 42, PRIM.A, grup: 1).ATTF((87, "0"), (88, "10")), USAG.C, unclosed ? new[] { 17, 13, 14 } : new[] { 17, 13, 14, 15 });
            cell.Feature(37, 30, PRIM.L).FSPT(RCNM.VE, 17, ORNT.R);
            cell.Feature(38, 129, PRIM.P).FSPT(RCNM.VI, 21);
            var buoy = cell.Feature(39, 17, PRIM.P);
            if (boyshp != null)
                buoy.ATTF((4, boyshp));
            buoy.ATTF((36, "1"), (75, "3")).FSPT(RCNM.VI, 22).FFPT(40, RIND.S);
            if (natf)
                buoy.Field("NATF", (ushort)116, CellWriter.Fixed("Buoy"));
            cell.Feature(40, 75, PRIM.P, fidn: foid ? 38 : null).ATTF((75, "3"), (107, "2"), (141, "(1)"), (142, "5")).FSPT(RCNM.VI, 22);
            return cell;
        }

        internal static void Edge(CellWriter cell, uint rcid, uint from, uint to, params (double, double)[] inner) =>
            cell.Vector(RCNM.VE, rcid).VRPT(RCNM.VC, from, TOPI.B).VRPT(RCNM.VC, to, TOPI.E).SG2D(inner);

        /// <summary>
        /// Exterior boundary edges, clockwise; a negative id is used reversed. Edges 11-16 lie on
        /// the data limit and take the given usage.
        /// </summary>
        internal static void Area(CellWriter.Rec feature, USAG limit, params int[] edges)
        {
            foreach (var e in edges)
                feature.FSPT(RCNM.VE, (uint)Math.Abs(e), e < 0 ? ORNT.R : ORNT.F, Math.Abs(e) == 17 ? USAG.E : limit);
        }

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

        public static TheoryData<string> Variants => new() { "boyshp99", "noboyshp", "unclosed", "onland", "foid", "natf" };

        [Theory]
        [MemberData(nameof(Variants))]
        public void Probe(string v)
        {
            var cell = WellFormed();
            switch (v)
            {
                case "boyshp99": cell = Build(boyshp: "99"); break;
                case "noboyshp": cell = Build(boyshp: null); break;
                case "unclosed": cell = Build(unclosed: true); break;
                case "onland": cell = Build(buoyAt: (50.6, 1.2)); break;
                case "foid": cell = Build(foid: true); break;
                case "natf": cell = Build(natf: true); break;
            }
            var tree = Read(cell, out var read);
            output.WriteLine($"read {read} objects {tree.S57Objects.Count} step {tree.StepProgress.Step} {tree.StepProgress.Progress}/{tree.StepProgress.MaxProgress}");
            foreach (var e in tree.Errors)
                output.WriteLine($"{e.GetType().FullName} {e.No} {e.XmlMessage}");
        }
    }
}
