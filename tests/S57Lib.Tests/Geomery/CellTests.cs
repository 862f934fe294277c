/*
 * Builds tiny S-57 cells in memory with CellWriter, saves each to a new temporary folder and
 * parses it with S57Tree. The tests then check the edge and node walk of a line feature, and an
 * attribute-value error that is raised on only one of two point features.
 */
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError.InvalidAttributeValue;
using S57Lib.S57Objects;
using S57Lib.Tests.Support;
using Xunit;

namespace S57Lib.Tests.Geomery
{
    public class CellTests
    {
        /// <summary>
        /// Saves the cell under its Dsnm file name in its own temp subfolder, so tests never share
        /// files. The test fails at once if ReadFile returns false.
        /// </summary>
        static S57Tree Read(CellWriter cell)
        {
            var dir = Directory.CreateTempSubdirectory("geomery").FullName;
            var path = Path.Combine(dir, cell.Dsnm);
            cell.Save(path);
            var tree = new S57Tree();
            Assert.True(tree.ReadFile(path));
            return tree;
        }

        [Fact]
        public void LineFeatureNodesFollowTheEdgeOrientation()
        {
            var cell = new CellWriter();
            cell.Vector(RCNM.VC, 1).SG2D((50.0, 1.0));
            cell.Vector(RCNM.VC, 2).SG2D((50.0, 1.1));
            cell.Vector(RCNM.VC, 3).SG2D((50.0, 1.2));
            // Edge 10 runs from node 1 to node 2 and edge 11 runs from node 3 to node 2, so both
            // edges end at node 2.
            cell.Vector(RCNM.VE, 10).VRPT(RCNM.VC, 1, TOPI.B).VRPT(RCNM.VC, 2, TOPI.E).SG2D((50.01, 1.05));
            cell.Vector(RCNM.VE, 11).VRPT(RCNM.VC, 3, TOPI.B).VRPT(RCNM.VC, 2, TOPI.E).SG2D((50.01, 1.15));
            // DEPCNT along edge 10 forwards, then edge 11 reversed.
            cell.Feature(20, 43, PRIM.L).ATTF((174, "10")).FSPT(RCNM.VE, 10, ORNT.F, USAG.E).FSPT(RCNM.VE, 11, ORNT.R, USAG.E);
            var frid = Read(cell).S57Objects.OfType<DEPCNT>().Single().FRID;

            Assert.Equal(new uint[] { 10, 11 }, frid.GetEdges().Select(e => e.RCID));
            // Edge 11 is used reversed, so the line ends at that edge's begin node. That makes
            // node 1 on edge 10 the begin and node 3 on edge 11 the end.
            Node.GetBeginEndNode(frid, out var begin, out var firstEdge, out var end, out var lastEdge);
            Assert.Equal((1u, 10u, 3u, 11u), (begin.RCID, firstEdge.RCID, end.RCID, lastEdge.RCID));
            Assert.True(Node.GetNodes(frid, out var nodes, out _, out _));
            // Sorted before comparing, because only the set of nodes is checked, not their order.
            Assert.Equal(new uint[] { 1, 2, 3 }, nodes.Select(n => n.RCID).OrderBy(r => r));
        }

        [Fact]
        public void AttributeValueOutsideThe2000aTableIsReported()
        {
            var cell = new CellWriter();
            cell.Vector(RCNM.VI, 1).SG2D((50.0, 1.0));
            cell.Vector(RCNM.VI, 2).SG2D((50.1, 1.0));
            // UWTROC with WATLEV 1 (partly submerged at high water) and 4 (covers and uncovers).
            cell.Feature(30, 153, PRIM.P).ATTF((187, "1"), (179, "5")).FSPT(RCNM.VI, 1);
            cell.Feature(31, 153, PRIM.P).ATTF((187, "4"), (179, "5")).FSPT(RCNM.VI, 2);
            var reported = Read(cell).Errors.OfType<InvalidAttributeValue9>().ToList();

            // Only feature 30, whose first value is 1, is reported; feature 31 with 4 passes. The
            // error carries the offending value.
            var error = Assert.Single(reported);
            Assert.Equal(30u, error.S57Object.FRID.RCID);
            Assert.Equal(1, error.Value);
        }
    }
}
