/*
 * Round-trip tests for Map.ReadMap. Each test writes a base cell, often with numbered update
 * files, into its own temporary folder with CellWriter, reads the last file back, and checks
 * either the resulting records, coordinates, attributes and pointers or the names of the errors
 * reported. Base builds one cell holding every record kind the tests need. V and F look records up
 * by NAME, so a record removed by a delete shows up as null. Other tests spoil counts, record
 * order, field bytes or the file itself to reach specific errors.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.Tests.Support;
using Xunit;

namespace S57Lib.Tests.Records
{
    public class MapTests
    {
        private static string Dir()
        {
            // A GUID in N format is 32 hex digits with no hyphens, which gives each test a folder
            // of its own, so files from different tests never meet.
            string dir = Path.Combine(Path.GetTempPath(), "records-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static Map Read(string path)
        {
            var map = new Map();
            Assert.True(map.ReadMap(path));
            return map;
        }

        private static List<string> Names(IEnumerable<Errors.Error> errors) => errors.Select(e => e.GetType().Name).ToList();

        /// <summary>
        /// SingleOrDefault yields null when the record is absent, as after a delete, and throws if
        /// the name matches more than one record.
        /// </summary>
        private static VRID V(Map map, RCNM rcnm, uint rcid) => map.FindVRIDS(new NAME { RCNM = rcnm, RCID = rcid }).SingleOrDefault();

        private static FRID F(Map map, uint rcid) => map.FindFRIDS(new NAME { RCNM = RCNM.FE, RCID = rcid }).SingleOrDefault();

        /// <summary>
        /// Isolated nodes (3-D and 2-D), connected nodes, a closed and an open edge, an area, a line,
        /// a sounding, two points in a master/slave relation and a collection.
        /// </summary>
        private static CellWriter Base()
        {
            var cell = new CellWriter();
            // This isolated node holds two 3-D soundings, each written as latitude, longitude and
            // depth and read back as YCOO, XCOO and VE3D.
            cell.Vector(RCNM.VI, 1).SG3D((50.5, 1.5, 12.5), (50.6, 1.6, 3.2));
            cell.Vector(RCNM.VI, 2).SG2D((50.7, 1.7));
            cell.Vector(RCNM.VC, 3).SG2D((50.0, 1.0));
            cell.Vector(RCNM.VC, 4).SG2D((50.0, 3.0));
            // Edge 5 begins and ends at node 3, closing a ring through its three inner points.
            // Edge 6 below has no inner points and carries one vector attribute.
            cell.Vector(RCNM.VE, 5).VRPT(RCNM.VC, 3, TOPI.B).VRPT(RCNM.VC, 3, TOPI.E).SG2D((51.0, 1.0), (51.0, 2.0), (50.0, 2.0));
            cell.Vector(RCNM.VE, 6).VRPT(RCNM.VC, 3, TOPI.B).VRPT(RCNM.VC, 4, TOPI.E).ATTV((402, "4"));
            cell.Feature(10, 302, PRIM.A).ATTF((18, "1")).FSPT(RCNM.VE, 5, ORNT.F, USAG.E);
            cell.Feature(11, 30, PRIM.L).FSPT(RCNM.VE, 6, ORNT.F);
            cell.Feature(12, 129, PRIM.P).FSPT(RCNM.VI, 1);
            // Features 13 and 14 share node 2. Feature 13 points to 14 as slave and 14 points back
            // to 13 as master, and collection 15 points at both as peers.
            cell.Feature(13, 74, PRIM.P).ATTF((35, "3"), (116, "Tower")).NATF((301, "Turm")).FSPT(RCNM.VI, 2).FFPT(14, RIND.S);
            cell.Feature(14, 75, PRIM.P).FSPT(RCNM.VI, 2).FFPT(13, RIND.M);
            cell.Feature(15, 400, PRIM.N, grup: 255).FFPT(13, RIND.P).FFPT(14, RIND.P);
            return cell;
        }

        [Fact]
        public void ReadMap_of_a_base_cell_gives_its_records_coordinates_and_attributes()
        {
            string path = Path.Combine(Dir(), "US5TEST1.000");
            Base().Save(path);

            var map = Read(path);

            Assert.Empty(map.Errors);
            Assert.False(map.IsUpdate);
            Assert.Equal(550, map.DSID.AGEN);
            Assert.Equal("1", map.DSID.EDTN);
            Assert.Equal(PROF.BASE, map.DSID.PROF);
            // The counts follow from Base: isolated nodes 1 and 2, connected nodes 3 and 4, edges
            // 5 and 6, geo features 11 to 14, meta feature 10 and collection 15.
            Assert.Equal((2u, 2u, 2u, 4u, 1u, 1u), (map.DSSI.NOIN, map.DSSI.NOCN, map.DSSI.NOED, map.DSSI.NOGR, map.DSSI.NOMR, map.DSSI.NOLR));
            Assert.Equal((10000000u, 10u, COUN.LL), (map.DSPM.COMF, map.DSPM.SOMF, map.DSPM.COUN));
            Assert.Equal(6, map.Objects.OfType<VRID>().Count());
            Assert.Equal(6, map.Objects.OfType<FRID>().Count());

            var sounding = V(map, RCNM.VI, 1).SG3DS;
            Assert.Equal(new[] { (50.5, 1.5, 12.5), (50.6, 1.6, 3.2) }, sounding.Select(s => (s.YCOO, s.XCOO, s.VE3D)));
            var ring = V(map, RCNM.VE, 5);
            Assert.Equal(new[] { (51.0, 1.0), (51.0, 2.0), (50.0, 2.0) }, ring.SG2DS.Select(s => (s.YCOO, s.XCOO)));
            Assert.Equal(new[] { TOPI.B, TOPI.E }, ring.VRPTS.Select(p => p.TOPI));
            Assert.All(ring.VRPTS, p => Assert.Equal(new NAME { RCNM = RCNM.VC, RCID = 3 }, p.NAME));
            Assert.Equal("4", V(map, RCNM.VE, 6).ATTVS.Single(a => a.ATTL == 402).ATVL);

            var coverage = F(map, 10);
            // The FOID string starts with the agency 550 from DSID, followed by the feature id 10.
            Assert.Equal((PRIM.A, (ushort)302, "550,10,1"), (coverage.PRIM, coverage.OBJL, coverage.FOID.ToStringCommaSeparated()));
            Assert.Equal((ORNT.F, USAG.E, MASK.N), (coverage.FSPTS[0].ORNT, coverage.FSPTS[0].USAG, coverage.FSPTS[0].MASK));
            Assert.True(coverage.IsMeta);
            var landmark = F(map, 13);
            Assert.Equal(new[] { "3", "Tower" }, landmark.ATTFS.Select(a => a.ATVL));
            Assert.Equal("Turm", landmark.NATFS.Single().ATVL);
            Assert.Equal((RIND.S, 14u), (landmark.FFPTS[0].RIND, landmark.FFPTS[0].LNAM.FIDN));
            Assert.True(F(map, 15).IsCollection);
        }

        [Fact]
        public void ReadMap_of_an_update_applies_inserts_modifies_deletes_and_pointer_and_coordinate_updates()
        {
            string dir = Dir();
            Base().Save(Path.Combine(dir, "US5TEST1.000"));
            // Update 1 inserts node 7 and feature 16 on it, deletes node 1 together with feature
            // 12 that used it, and modifies feature 13. The RVER 2 on a modified record becomes
            // its version, as landmark.RVER shows.
            var u1 = CellWriter.Update(1);
            u1.Vector(RCNM.VI, 7).SG2D((50.8, 1.8));
            u1.Vector(RCNM.VI, 1, RUIN.D, 2);
            u1.Feature(16, 74, PRIM.P).FSPT(RCNM.VI, 7);
            // The value \x7F deletes attribute 35, while 116 is replaced in place and 75 is added
            // at the end, which gives the list asserted later.
            u1.Feature(13, 74, PRIM.P, RUIN.M, 2).ATTF((116, "Tower2"), (35, "\x7F"), (75, "3"));
            u1.Feature(12, 129, PRIM.P, RUIN.D, 2, fidn: 0);
            u1.Save(Path.Combine(dir, "US5TEST1.001"));
            var u2 = CellWriter.Update(2);
            // SGCC inserts one coordinate at index 2, so edge 5's latitudes 51.0, 51.0, 50.0
            // become 51.0, 51.5, 51.0, 50.0.
            u2.Vector(RCNM.VE, 5, RUIN.M, 2).SGCC(CCUI.I, 2, 1).SG2D((51.5, 1.5));
            // VRPC modifies the second pointer, changing edge 6's end node from 4 to 3.
            u2.Vector(RCNM.VE, 6, RUIN.M, 2).ATTV((402, "2")).VRPC(VPUI.M, 2, 1).VRPT(RCNM.VC, 3, TOPI.E);
            u2.Feature(17, 74, PRIM.P).FSPT(RCNM.VI, 7);
            u2.Feature(10, 302, PRIM.A, RUIN.M, 2).ATTF((18, "2"));
            // FSPC inserts the pointer to edge 5 at index 2, after edge 6, so feature 11 ends up
            // on edges 6 then 5.
            u2.Feature(11, 30, PRIM.L, RUIN.M, 2).FSPC(FSUI.I, 2, 1).FSPT(RCNM.VE, 5, ORNT.F);
            // FFPC deletes the first pointer, the one to feature 13, leaving only 14.
            u2.Feature(15, 400, PRIM.N, RUIN.M, 2, 255).FFPC(FFUI.D, 1, 1);
            u2.Save(Path.Combine(dir, "US5TEST1.002"));

            // Reading update 2 also loads the base file and update 1 from the same folder, as
            // Updates.Count and the surviving base records show.
            var map = Read(Path.Combine(dir, "US5TEST1.002"));

            Assert.Empty(map.Errors);
            Assert.True(map.IsUpdate);
            Assert.Equal(2, map.Updates.Count);
            Assert.Equal("2", map.DSID.UPDN);
            Assert.Null(V(map, RCNM.VI, 1));
            Assert.Null(F(map, 12));
            Assert.True(F(map, 16).IsUpdating);
            Assert.Equal(new NAME { RCNM = RCNM.VI, RCID = 7 }, F(map, 16).FSPTS[0].NAME);
            var landmark = F(map, 13);
            Assert.Equal((ushort)2, landmark.RVER);
            Assert.Equal(new[] { ((ushort)116, "Tower2"), ((ushort)75, "3") }, landmark.ATTFS.Select(a => (a.ATTL, a.ATVL)));
            Assert.Equal(new[] { 51.0, 51.5, 51.0, 50.0 }, V(map, RCNM.VE, 5).SG2DS.Select(s => s.YCOO));
            Assert.Equal(new uint[] { 3, 3 }, V(map, RCNM.VE, 6).VRPTS.Select(p => p.NAME.RCID));
            Assert.Equal("2", V(map, RCNM.VE, 6).ATTVS.Single().ATVL);
            Assert.Equal(new uint[] { 6, 5 }, F(map, 11).FSPTS.Select(p => p.NAME.RCID));
            Assert.Equal(14u, F(map, 15).FFPTS.Single().LNAM.FIDN);
            Assert.Equal("2", F(map, 10).ATTFS.Single().ATVL);
        }

        /// <summary>
        /// Edge 2 starts with latitudes 11, 12 and 13, and indices count from 1. Inserting two at
        /// index 1 puts 1 and 2 in front, deleting two at index 2 leaves only 11, and modifying one
        /// at index 3 turns 13 into 9.
        /// </summary>
        [Theory]
        [InlineData(CCUI.I, 1, 2, new[] { 1.0, 2.0 }, new[] { 1.0, 2.0, 11.0, 12.0, 13.0 })]
        [InlineData(CCUI.D, 2, 2, new double[0], new[] { 11.0 })]
        [InlineData(CCUI.M, 3, 1, new[] { 9.0 }, new[] { 11.0, 12.0, 9.0 })]
        public void Coordinate_update_inserts_deletes_or_modifies_at_its_index(CCUI ccui, int ccix, int ccnc, double[] lats, double[] expected)
        {
            string dir = Dir();
            var cell = new CellWriter();
            cell.Vector(RCNM.VC, 1).SG2D((10.0, 1.0));
            cell.Vector(RCNM.VE, 2).VRPT(RCNM.VC, 1, TOPI.B).VRPT(RCNM.VC, 1, TOPI.E).SG2D((11.0, 2.0), (12.0, 2.0), (13.0, 1.0));
            cell.Save(Path.Combine(dir, "C.000"));
            var upd = CellWriter.Update(1);
            // Each new coordinate gets longitude 1.0; the delete case sends an empty SG2D.
            upd.Vector(RCNM.VE, 2, RUIN.M, 2).SGCC(ccui, (ushort)ccix, (ushort)ccnc).SG2D(lats.Select(l => (l, 1.0)).ToArray());
            upd.Save(Path.Combine(dir, "C.001"));

            var map = Read(Path.Combine(dir, "C.001"));

            Assert.Equal(expected, V(map, RCNM.VE, 2).SG2DS.Select(s => s.YCOO));
        }

        [Theory]
        [InlineData(0, "RecordCountNORM")]
        [InlineData(2, "RecordCountNOGR")]
        [InlineData(6, "RecordCountNOED")]
        [InlineData(7, "RecordCountNOFA")]
        public void A_wrong_DSSI_count_gives_its_RecordCount_error(int index, string error)
        {
            string path = Path.Combine(Dir(), "C.000");
            var cell = Base();
            cell.Vector(RCNM.VF, 20);
            // The eight values are the cell's true counts once the face above is added: 4 geo
            // features at index 2, 2 edges at index 6 and the one face at index 7. Adding 5 to one
            // entry (at index 2, 4 becomes 9) makes only that count wrong, so exactly one error is
            // expected.
            cell.Counts = new uint[] { 1, 0, 4, 1, 2, 2, 2, 1 };
            cell.Counts[index] += 5;
            cell.Save(path);

            Assert.Equal(new[] { error }, Names(Read(path).Errors));
        }

        [Theory]
        [InlineData(true, "a connected node appears in the dataset after an edge")]
        [InlineData(false, "a meta feature appears in the dataset after a geo feature")]
        public void Records_out_of_order_give_DataOrder(bool nodeAfterEdge, string message)
        {
            string path = Path.Combine(Dir(), "C.000");
            var cell = new CellWriter();
            cell.Vector(RCNM.VC, 1).SG2D((10.0, 1.0));
            cell.Vector(RCNM.VE, 2).VRPT(RCNM.VC, 1, TOPI.B).VRPT(RCNM.VC, 1, TOPI.E).SG2D((11.0, 2.0), (12.0, 2.0));
            // Each file breaks one ordering rule: either a connected node comes after the edge,
            // or, below, a meta feature comes after the geo feature. Each case gives one error
            // whose message names the rule.
            if (nodeAfterEdge)
                cell.Vector(RCNM.VC, 3).SG2D((10.0, 3.0));
            cell.Feature(10, 30, PRIM.L).FSPT(RCNM.VE, 2, ORNT.F);
            if (!nodeAfterEdge)
                cell.Feature(11, 302, PRIM.A).ATTF((18, "1")).FSPT(RCNM.VE, 2, ORNT.F, USAG.E);
            cell.Save(path);

            var error = Assert.Single(Read(path).Errors);
            Assert.Contains(message, error.XmlMessage);
        }

        [Fact]
        public void Update_errors_are_those_of_the_last_update()
        {
            string dir = Dir();
            Base().Save(Path.Combine(dir, "US5TEST1.000"));
            var u1 = CellWriter.Update(1);
            // Update 1 points feature 16 at node 99, which no file holds.
            u1.Feature(16, 74, PRIM.P).FSPT(RCNM.VI, 99);
            u1.Save(Path.Combine(dir, "US5TEST1.001"));
            var u2 = CellWriter.Update(2);
            // Update 2 modifies feature 13 with RVER 3, modifies feature 40, which was never
            // inserted, and deletes node 1 while still sending an SG2D field.
            u2.Feature(13, 74, PRIM.P, RUIN.M, 3).ATTF((116, "X"));
            u2.Feature(40, 74, PRIM.P, RUIN.M, 2).ATTF((116, "X"));
            u2.Vector(RCNM.VI, 1, RUIN.D, 2).SG2D((1.0, 1.0));
            u2.Save(Path.Combine(dir, "US5TEST1.002"));
            var u3 = CellWriter.Update(3);
            // Update 3 only inserts a pointer at index 0 into isolated node 2.
            u3.Vector(RCNM.VI, 2, RUIN.M, 2).VRPC(VPUI.I, 0, 1).VRPT(RCNM.VC, 3, TOPI.B);
            u3.Save(Path.Combine(dir, "US5TEST1.003"));

            // Reading an update applies the files before it, yet only the errors raised by the
            // file named are listed. That is why update 2's list lacks update 1's FSPT error.
            Assert.Equal(new[] { "RelatedObjDoesntExistFSPT" }, Names(Read(Path.Combine(dir, "US5TEST1.001")).Errors));
            Assert.Equal(new[] { "ImportError", "InvalidRVER", "UpdateObjDoesntExist", "FieldsAfterDelete" },
                Names(Read(Path.Combine(dir, "US5TEST1.002")).Errors));
            Assert.Equal(new[] { "InvalidSubfieldValue" }, Names(Read(Path.Combine(dir, "US5TEST1.003")).Errors));
        }

        [Fact]
        public void National_attributes_at_lexical_level_2_are_read_as_UCS2_and_a_missing_unit_terminator_is_reported()
        {
            string path = Path.Combine(Dir(), "C.000");
            // Nall 2 writes national attribute values at lexical level 2, and they are read back
            // into NATFL2S.
            var cell = new CellWriter { Nall = 2 };
            cell.Vector(RCNM.VI, 1).SG2D((10.0, 1.0));
            cell.Feature(10, 74, PRIM.P).NATF((301, "Łódź ☂")).FSPT(RCNM.VI, 1);
            // This hand-built ATTF gives its value as a fixed string with no unit terminator. The
            // value still reads as open, and the error is stored on the feature itself.
            cell.Feature(11, 74, PRIM.P).FSPT(RCNM.VI, 1).Field("ATTF", (ushort)116, CellWriter.Fixed("open"));
            cell.Save(path);

            var map = Read(path);

            Assert.Equal("Łódź ☂", F(map, 10).NATFL2S.Single().ATVL);
            Assert.Equal("open", F(map, 11).ATTFS.Single().ATVL);
            Assert.Equal(new[] { "MissingUnitTerminator" }, Names(F(map, 11).Errors));
        }

        [Fact]
        public void An_update_modifies_and_deletes_national_attributes_at_lexical_level_2()
        {
            string dir = Dir();
            var cell = new CellWriter { Nall = 2 };
            cell.Vector(RCNM.VI, 1).SG2D((10.0, 1.0));
            cell.Feature(10, 74, PRIM.P).NATF((301, "Łódź"), (300, "x")).FSPT(RCNM.VI, 1);
            cell.Save(Path.Combine(dir, "C.000"));
            var upd = CellWriter.Update(1);
            upd.Nall = 2;
            // The update must also use level 2; attribute 301 is replaced and \x7F deletes 300.
            upd.Feature(10, 74, PRIM.P, RUIN.M, 2).NATF((301, "Gdańsk"), (300, "\x7F"));
            upd.Save(Path.Combine(dir, "C.001"));

            Assert.Equal(new[] { ((ushort)301, "Gdańsk") }, F(Read(Path.Combine(dir, "C.001")), 10).NATFL2S.Select(a => (a.ATTL, a.ATVL)));
        }

        [Theory]
        [InlineData("SG2D", 5, new[] { "MissingSubfield", "RelatedObjDoesntExistFSPT" })]
        [InlineData("SG3D", 2, new[] { "RelatedObjDoesntExistFSPT" })]
        public void A_corrupt_coordinate_field_marks_its_node_as_missing_for_the_features(string tag, int length, string[] expected)
        {
            string path = Path.Combine(Dir(), "C.000");
            var cell = new CellWriter();
            // Node 1 gets only a coordinate field made of the given number of 0x01 bytes. The
            // node's own error names the corrupt field, and feature 10's pointer to it is reported
            // as pointing at nothing.
            cell.Vector(RCNM.VI, 1).Field(tag, CellWriter.Fixed(new string('\x01', length)));
            cell.Feature(10, 129, PRIM.P).FSPT(RCNM.VI, 1);
            cell.Save(path);

            var map = Read(path);

            Assert.Equal(expected, Names(map.Errors));
            Assert.Contains("Corrupt field. Field: " + tag, V(map, RCNM.VI, 1).Errors.Single().XmlMessage);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void A_cut_or_malformed_file_is_not_read(bool malformed)
        {
            string path = Path.Combine(Dir(), "C.000");
            byte[] bytes = Base().ToBytes();
            if (malformed)
                bytes[int.Parse(System.Text.Encoding.ASCII.GetString(bytes, 0, 5)) + 1] = (byte)'X';
            File.WriteAllBytes(path, malformed ? bytes : bytes.Take(bytes.Length - 3).ToArray());

            Assert.False(new Map().ReadMap(path));
        }
    }
}
