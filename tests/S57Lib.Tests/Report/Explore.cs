using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Tests.Support;
using S57Lib.Vld;
using Xunit;
using Xunit.Abstractions;

namespace S57Lib.Tests.Report
{
    public class Explore
    {
        readonly ITestOutputHelper o;
        public Explore(ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void Dump()
        {
            var cell = new CellWriter();
            cell.Vector(RCNM.VI, 1).SG2D((50.0, 1.0));
            cell.Vector(RCNM.VI, 2).SG2D((50.1, 1.0));
            cell.Feature(30, 153, PRIM.P).ATTF((187, "1"), (179, "5")).FSPT(RCNM.VI, 1);
            cell.Feature(31, 153, PRIM.P).ATTF((187, "4"), (179, "5")).FSPT(RCNM.VI, 2);
            cell.Dsnm = "GB500001.000";
            cell.Feature(32, 999, PRIM.P).FSPT(RCNM.VI, 2);
            cell.Feature(33, 153, PRIM.P).ATTF((187, "4"), (179, "5"));
            cell.Feature(34, 153, PRIM.P).ATTF((187, "4"), (179, "5")).FSPT(RCNM.VI, 1).FSPT(RCNM.VI, 2);
            var dir = Directory.CreateTempSubdirectory("report").FullName;
            var path = Path.Combine(dir, cell.Dsnm);
            cell.Save(path);
            var tree = new S57Tree();
            Assert.True(tree.ReadFile(path));
            var xml = new Builder(tree).Build();
            File.WriteAllText("/tmp/errors-dump.vld", xml);
        }
    }
}
