/*
 * Writes a tiny S-57 cell holding two connected nodes and an edge between them, with no features.
 * It analyses the cell and checks the info lines, the error tree, and a report built from the map.
 * It then halves the file to check that an unreadable cell fails without a tree.
 */
using ENCExpert.Model;
using S57Lib.Object;
using S57Lib.Tests.Support;
using Xunit;

namespace ENCExpert.Tests
{
    public class MapTests
    {
        [Fact]
        public void ValidatedCellBecomesTheErrorTreeAndAReportThatReadsBackTheSame()
        {
            string dir = Path.Combine(Path.GetTempPath(), "enc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var cell = new CellWriter();
            cell.Vector(RCNM.VC, 2).SG2D((50.0, 1.0));
            cell.Vector(RCNM.VC, 3).SG2D((50.2, 1.2));
            // The edge starts at node 2 (TOPI.B) and ends at node 3 (TOPI.E); no feature points at
            // it, which is where the OrphanCurve error on VE 4 comes from.
            cell.Vector(RCNM.VE, 4).VRPT(RCNM.VC, 2, TOPI.B).VRPT(RCNM.VC, 3, TOPI.E);
            string path = Path.Combine(dir, "GB000001.000");
            cell.Save(path);

            var map = new Map(path);
            Assert.True(map.Analize());
            // Edition "1" and update "0" are those of the written base cell.
            Assert.Equal((Status.Success, "1", "0"), (map.Status, map.Edition, map.Update));

            Assert.Equal("GB000001", map.FileNode.FileName);
            var info = map.FileNode.Groups.Where(g => g.Level == 1).ToDictionary(g => g.InfoTitle, g => g.InfoText);
            // Info lines sit at level 1 and error groups at level 2; each value shows its code
            // together with its text.
            Assert.Equal(("1", "2 (WGS 84)", "LL (Latitude/Longitude)"), (info["Number of edge records"], info["Horizontal datum"], info["Coordinate units"]));

            // Every error of the cell is in the tree once, under its group and type.
            var groups = map.FileNode.Groups.Where(g => g.Level == 2).ToList();
            // Each error is counted once under its type, so equal totals mean no error is dropped
            // or duplicated between S57Tree.Errors and the tree.
            Assert.Equal(map.S57Tree.Errors.Count, groups.Sum(g => g.Titles.Sum(t => t.Errors.Count)));
            var orphan = groups.Single(g => g.Name == "Feature and Geometry Entries").Titles.Single(t => t.Name == "OrphanCurve");
            Assert.Equal("OrphanCurve: Critical 1", orphan.Text);
            Assert.Equal("VE 4", orphan.Errors[0].ErrorObjectText);
            // The first field of an error node gives the check number, here "20b".
            Assert.Equal("No 20b", orphan.Errors[0].Fields[0].Title + " " + orphan.Errors[0].Fields[0].Text);

            // The report read back gives the same groups, types and objects.
            var report = new VldMap(map);
            // VldMap built from the map gives a report that reads back; comparing sequences also
            // checks their order.
            Assert.Equal(groups.Select(g => g.Text), report.FileNode.Groups.Select(g => g.Text));
            Assert.Equal(groups.SelectMany(g => g.Titles.SelectMany(t => t.Errors.Select(e => t.Text + " " + e.ErrorObjectText))),
                report.FileNode.Groups.SelectMany(g => g.Titles.SelectMany(t => t.Errors.Select(e => t.Text + " " + e.ErrorObjectText))));

            // A cut cell is not read: the map fails, with no error tree.
            string cut = Path.Combine(dir, "GB000002.000");
            // Keeping only the first half of the bytes cuts the file inside a record; a 1000-byte
            // cell, for example, keeps bytes 0 to 499.
            File.WriteAllBytes(cut, File.ReadAllBytes(path)[..(int)(new FileInfo(path).Length / 2)]);
            var cutMap = new Map(cut);
            Assert.False(cutMap.Analize());
            Assert.Equal((Status.Error, null), (cutMap.Status, cutMap.FileNode));
        }
    }
}
