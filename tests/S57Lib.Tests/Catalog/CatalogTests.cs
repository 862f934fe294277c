/*
 * Builds exchange sets in temporary folders and checks what the catalogue reader and the root
 * reader report. Each set holds two base cells, an update and a text file, with a CATALOG.031
 * listing them. Each entry tuple holds the file name, the kind ("BIN" or "TXT"), south, west,
 * north and east extents, and the CRC as eight hex digits. Each fault is made by editing one entry
 * or the written bytes, and the matching error type is checked.
 */
using System.IO.Hashing;
using System.Text;
using S57Lib.CatalogErrors;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Tests.Support;
using Xunit;
using CatalogFile = S57Lib.Catalog;

namespace S57Lib.Tests.Catalog
{
    public class CatalogTests
    {
        /// <summary>
        /// Coordinates go in as (latitude, longitude), so s and n are the south and north limits.
        /// </summary>
        private static CellWriter Cell(string name, double s, double n)
        {
            // M_COVR over s-n N, 1-2 E: one closed edge, clockwise.
            var cell = new CellWriter { Dsnm = name };
            cell.Vector(RCNM.VC, 1).SG2D((s, 1.0));
            // Node 1 is both the start and the end of edge 2, which closes the ring. Its inner
            // points run (n,1), (n,2), (s,2) and then back to the node at (s,1).
            cell.Vector(RCNM.VE, 2).VRPT(RCNM.VC, 1, TOPI.B).VRPT(RCNM.VC, 1, TOPI.E).SG2D((n, 1.0), (n, 2.0), (s, 2.0));
            // The area feature uses edge 2 in forward orientation as its only spatial pointer.
            cell.Feature(3, 302, PRIM.A).ATTF((18, "1")).FSPT(RCNM.VE, 2, ORNT.F, USAG.E);
            return cell;
        }

        /// <summary>
        /// GB500001.000 (50-51N) with update .001, GB500002.000 (52-53N) and GB000001.TXT holding
        /// "123456789", whose CRC-32 is the check value CBF43926; the entries name all four.
        /// </summary>
        private static string Folder(out List<(string, string, string, string, string, string, string)> entries, CellWriter update = null)
        {
            var dir = Directory.CreateTempSubdirectory("catalog").FullName;
            Cell("GB500001.000", 50, 51).Save(Path.Combine(dir, "GB500001.000"));
            (update ?? CellWriter.Update(1)).Save(Path.Combine(dir, "GB500001.001"));
            Cell("GB500002.000", 52, 53).Save(Path.Combine(dir, "GB500002.000"));
            File.WriteAllText(Path.Combine(dir, "GB000001.TXT"), "123456789");
            // The CRC-32 is formatted as eight upper-case hex digits; the text file's "123456789"
            // gives CBF43926.
            string crc(string f) => $"{Crc32.HashToUInt32(File.ReadAllBytes(Path.Combine(dir, f))):X8}";
            // The update and text entries leave all four extents empty.
            entries = new()
            {
                ("GB500001.000", "BIN", "50", "1", "51", "2", crc("GB500001.000")),
                ("GB500001.001", "BIN", "", "", "", "", crc("GB500001.001")),
                ("GB500002.000", "BIN", "52", "1", "53", "2", crc("GB500002.000")),
                ("GB000001.TXT", "TXT", "", "", "", "", "CBF43926"),
            };
            return dir;
        }

        private static string Write(string dir, List<(string, string, string, string, string, string, string)> entries)
        {
            // Returns the folder so the call can be chained into ReadDirectory or ReadFile.
            CellWriter.Catalog(Path.Combine(dir, "CATALOG.031"), entries.ToArray());
            return dir;
        }

        [Fact]
        public void ReadsExchangeSetWithoutCatalogueErrors()
        {
            var dir = Write(Folder(out var entries), entries);
            var reader = new ENCRootReader();

            Assert.True(reader.ReadDirectory(dir));

            // Four CATDs match the four entries. Only the three cell files become S57Trees, each
            // keyed by its file name.
            Assert.Equal(4, reader.Catalog.CATDs.Count);
            Assert.Empty(reader.Catalog.Errors);
            Assert.Equal(new[] { "GB500001.000", "GB500001.001", "GB500002.000" }, reader.S57Trees.Keys.Order());
            Assert.All(reader.S57Trees, t => Assert.Equal(t.Key, t.Value.fileInfo.Name));
        }

        [Theory]
        [InlineData("crc", typeof(FileCrcDoesNotMatch))]
        [InlineData("absent", typeof(CatdFileDoesntExist))]
        [InlineData("volume", typeof(WrongMediaVolumeName))]
        [InlineData("GB700001.000", typeof(WrongCatdFileName))]
        [InlineData("gb500001.TXT", typeof(WrongCatdFileName))]
        public void CatalogueCheckReportsItsError(string fault, Type error)
        {
            var dir = Folder(out var entries);
            // "crc" changes the text file's CRC by one digit. "absent" adds a name with no file
            // behind it. Any other fault name is added as a BIN entry with empty extents and CRC.
            if (fault == "crc") entries[3] = entries[3] with { Item7 = "CBF43927" };
            else if (fault == "absent") entries.Add(("GB500003.000", "BIN", "", "", "", "", ""));
            else if (fault != "volume") entries.Add((fault, "BIN", "", "", "", "", ""));
            Write(dir, entries);
            if (fault == "volume")
            {
                var path = Path.Combine(dir, "CATALOG.031");
                // A Latin1 round trip keeps every byte the same apart from the replaced text.
                File.WriteAllBytes(path, Encoding.Latin1.GetBytes(Encoding.Latin1.GetString(File.ReadAllBytes(path)).Replace("V01X01", "V01-01")));
            }
            var catalog = new CatalogFile();

            // ReadFile still returns true; these faults are collected in Errors rather than
            // failing the read.
            Assert.True(catalog.ReadFile(dir));

            Assert.Contains(catalog.Errors, e => e.GetType() == error);
        }

        /// <summary>A catalogue cut inside its DDR fails; cut inside a record, it keeps the CATDs before.</summary>
        [Theory]
        [InlineData(20, false, 0)]
        [InlineData(-10, true, 1)]
        public void UnreadableCatalogueGivesFailedToOpenExchangeSet(int cut, bool result, int catds)
        {
            var dir = Folder(out var entries);
            var path = Path.Combine(Write(dir, entries.Take(2).ToList()), "CATALOG.031");
            var bytes = File.ReadAllBytes(path);
            // A cut of 20 keeps 20 bytes, inside the 24-byte leader of the descriptive record, so
            // nothing is read. A cut of -10 drops the last ten bytes, inside the second record, so
            // only the first CATD is kept.
            File.WriteAllBytes(path, bytes.Take(cut > 0 ? cut : bytes.Length + cut).ToArray());
            var catalog = new CatalogFile();

            Assert.Equal(result, catalog.ReadFile(dir));

            // In both cases the only error is FailedToOpenExchangeSet, naming the folder.
            Assert.Equal(dir, Assert.IsType<FailedToOpenExchangeSet>(Assert.Single(catalog.Errors)).Directory);
            Assert.Equal(catds, catalog.CATDs.Count);
        }

        [Fact]
        public void RecordWithABadFieldTerminatorGivesIso8211CatalogRecord()
        {
            var path = Path.Combine(Write(Folder(out var entries), entries.Take(2).ToList()), "CATALOG.031");
            var bytes = File.ReadAllBytes(path);
            // The last byte is the final field terminator of the second record. Replacing it makes
            // that record fail its field check; the test expects x to be 1 and the first CATD to
            // be kept.
            bytes[^1] = (byte)'X';
            File.WriteAllBytes(path, bytes);
            var catalog = new CatalogFile();

            Assert.True(catalog.ReadFile(Path.GetDirectoryName(path)));

            Assert.Equal(1, Assert.IsType<Iso8211CatalogRecord>(catalog.Errors.Single(e => e is Iso8211CatalogRecord)).x);
            Assert.Contains(catalog.Errors, e => e is FailedToOpenExchangeSet);
            Assert.Single(catalog.CATDs);
        }

        [Fact]
        public void MissingCatalogueIsReportedAndCellsStillRead()
        {
            // Without Write the folder has no CATALOG.031, yet all three cells are still read.
            var dir = Folder(out _);
            var reader = new ENCRootReader();

            Assert.True(reader.ReadDirectory(dir));

            Assert.IsType<NoCatalogFile>(Assert.Single(reader.Catalog.Errors));
            Assert.Equal(3, reader.S57Trees.Count);
        }

        [Fact]
        public void CoverageDisagreeingWithCatdExtentsIsReported()
        {
            var dir = Folder(out var entries);
            // Item6 is the east extent; changing it from 2 to 3 puts the catalogue entry out of
            // line with the coverage's 1-2 E.
            entries[0] = entries[0] with { Item6 = "3" };
            var reader = new ENCRootReader();

            reader.ReadDirectory(Write(dir, entries));

            Assert.Contains(reader.Catalog.Errors, e => e.GetType().Name == "CatdExtentsDontMatch");
        }

        [Fact]
        public void UpdateMovingTheCoverageIsReported()
        {
            var update = CellWriter.Update(1);
            // The update modifies edge 2 at version 2, putting a point at 51 N 2.5 E, east of the
            // 2 E limit. The mismatch is expected on the update's tree and not on the base cell's.
            update.Vector(RCNM.VE, 2, RUIN.M, rver: 2).SGCC(CCUI.M, 2, 1).SG2D((51.0, 2.5));
            var dir = Write(Folder(out var entries, update), entries);
            var reader = new ENCRootReader();

            reader.ReadDirectory(dir);

            Assert.DoesNotContain(reader.S57Trees["GB500001.000"].Errors, e => e.GetType().Name == "UpdateExtentsDontMatch");
            Assert.Contains(reader.S57Trees["GB500001.001"].Errors, e => e.GetType().Name == "UpdateExtentsDontMatch");
        }
    }
}
