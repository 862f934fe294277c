/*
 * Tests the validation harness. Test folders under HOME are indexed into pairs of cell and
 * reference report, folders lacking a report are reported, check references found in reports are
 * cached to a file and read back, the library lists its checks, and the library's XML report is
 * compared with a reference. The tests change HOME and the current directory, which belong to the
 * whole process, so they share one collection without parallel runs and restore both in finally
 * blocks. Report text comes from ReportTests.Validate, which returns the parsed tree and its XML.
 */
using System.Xml.Linq;
using S57Lib.Test;
using S57Lib.Test.Support;
using S57Lib.Vld;
using Xunit;

namespace S57Lib.Tests.Report
{
    /// <summary>These tests move HOME (the test sets' root) and the working folder (XmlTester's files).</summary>
    [CollectionDefinition(nameof(ProcessState), DisableParallelization = true)]
    public class ProcessState { }

    [Collection(nameof(ProcessState))]
    public class HarnessTests
    {
        [Fact]
        public void TestSetsAreIndexedIntoCellReportPairsAndTheirReferencesCached()
        {
            var home = Directory.CreateTempSubdirectory("harness").FullName;
            var root = Path.Combine(home, "Documents", "Tests");
            var full = ReportTests.Validate(Directory.CreateTempSubdirectory("report").FullName).Xml;
            var doc = XDocument.Parse(full);
            // The intermediate report lacks the UwtrocAttributeCombination group, so the T2 base
            // pair below cites no reference for check 1657.
            doc.Descendants("LogGroup").First(g => ((string)g.Attribute("Title")).StartsWith("UwtrocAttributeCombination :")).Remove();
            var intermediate = doc.ToString();
            // Creates a file under root, empty unless text is given, and returns its full path.
            // The tuples below pair a cell path with its report path.
            string Put(string folder, string file, string text = "")
            {
                Directory.CreateDirectory(Path.Combine(root, folder));
                File.WriteAllText(Path.Combine(root, folder, file), text);
                return Path.Combine(root, folder, file);
            }
            var t1 = (Put("Official/T1/ENC_ROOT", "GB500001.000"), Put("Official/T1/ENC_ROOT", "GB500001.vld", full));
            Put("Official/T1/ENC_ROOT", "CATALOG.031");
            // For a cell with updates, the report named with edtn1_upd0 belongs to update 0, and
            // the plainly named one belongs to the latest update 1.
            var t2 = (Put("Official/T2/ENC_ROOT", "GB500002.000"), Put("Official/T2/ENC_ROOT", "GB500002_edtn1_upd0.vld", intermediate));
            var t2u = (Put("Official/T2/ENC_ROOT", "GB500002.001"), Put("Official/T2/ENC_ROOT", "GB500002.vld", full));
            var catalog = (Put("Official/T2/ENC_ROOT", "CATALOG.031"), Put("Official/T2", "ExchangeSet.vld", full));
            var o1 = (Put("Our/1559_E/N", "GB500003.000"), Put("Our/1559_E/N", "GB500003.vld", full));
            var o2 = (Put("Our/LL0055_T0545_C-3T424HN2/N", "GB500004.000"), Put("Our/LL0055_T0545_C-3T424HN2/N", "GB500004.vld", full));
            // T3 has a cell but no report, and Unlisted is absent from the expected index below.
            Put("Official/T3/ENC_ROOT", "GB500006.000");
            Put("Our/Unlisted/N", "GB500005.000");
            Put("Our/Unlisted/N", "GB500005.vld", full);

            var oldHome = Environment.GetEnvironmentVariable("HOME");
            Environment.SetEnvironmentVariable("HOME", home);
            try
            {
                // With HOME moved, the test root resolves to HOME/Documents/Tests.
                Assert.Equal(root, TestsDirectory.AllTestsDir);
                var official = new OfficialTests(Tester.OfficialDir);
                Assert.True(official.Parse(out var error));
                // Only T2 holds both CATALOG.031 and ExchangeSet.vld, so it alone is indexed as a
                // catalog. T1 lacks that report and T3 lacks any .vld, and the two error lines
                // name these.
                Assert.Equal(new[] { ("Official/T2", catalog) }, official.CatalogsDic.Select(c => (c.Key, (c.Value.Item1, c.Value.Item2))));
                // Both sides are sorted because line order is not fixed; the trailing newline
                // leaves an empty last item.
                Assert.Equal(new[] { $"Отсутствует {Path.Combine(root, "Official/T1", "ExchangeSet.vld")}", "Official/T3 не содержит vld файла", "" }.Order(),
                    error.Split('\n').Order());

                var expected = new Dictionary<TestUpdate, (string, string)>
                {
                    [new TestUpdate { Name = "Official/T1", Update = 0 }] = t1,
                    [new TestUpdate { Name = "Official/T2", Update = 0 }] = t2,
                    [new TestUpdate { Name = "Official/T2", Update = 1 }] = t2u,
                    [new TestUpdate { Name = "Our/1559_E", Update = 0 }] = o1,
                    [new TestUpdate { Name = "Our/LL0055_T0545_C-3T424HN2", Update = 0 }] = o2,
                };
                Assert.Equal(expected.OrderBy(e => e.Key.ToString()),
                    Tester.GetInstanse().allTests.Select(t => KeyValuePair.Create(t.Key, (t.Value.Item1, t.Value.Item2))).OrderBy(e => e.Key.ToString()));

                var refs = RefInVld.GetInstanse();
                // GenerateFile writes the references into root, and reading them back must give
                // the same keys.
                refs.GenerateFile();
                Assert.True(File.Exists(Path.Combine(root, "refs_in_vld_files.txt")));
                Assert.Equal(refs.RefVlds.Keys.Order(), refs.RefVldsFromFile.Keys.Order());
                var check1657 = refs.RefVldsFromFile.Single(r => r.Key.StartsWith("S-58, Ed. 6.1.0, check 1657\n")).Value;
                // Every report except the intermediate one cites check 1657, so every pair but T2
                // update 0 is listed under it.
                Assert.Equal(expected.Keys.Where(k => k.Name != "Official/T2" || k.Update != 0).OrderBy(k => k.ToString()), check1657.OrderBy(k => k.ToString()));
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", oldHome);
            }
        }

        [Fact]
        public void LibraryListsItsChecksWithTheirReferences()
        {
            var lib = ErrorsInLib.GetInstanse();
            // ErrorRefDic maps a check number to its reference text, and ErrorInfo lists the check
            // class with that same number and reference.
            Assert.Equal("S-58, Ed. 6.1.0, check 1657\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.1.2", lib.ErrorRefDic["1657"]);
            Assert.Contains(lib.ErrorInfo, i => i.ClassName == "UwtrocAttributeCombination" && i.No == "1657" && i.Ref == lib.ErrorRefDic["1657"]);
        }

        [Fact]
        public void XmlOutputComparesTheLibrarysReportWithTheReference()
        {
            var dir = Directory.CreateTempSubdirectory("xmloutput").FullName;
            var (tree, xml) = ReportTests.Validate(dir);
            var errors = tree.Errors.Where(e => e.Title == "UwtrocAttributeCombination").ToList();
            // XmlTester reads the library's report from ../../../vld.vld and writes its results beside it.
            File.WriteAllText(Path.Combine(dir, "vld.vld"), xml);
            var reference = Path.Combine(dir, "GB500001.vld");
            var doc = XDocument.Parse(xml);
            doc.Descendants("LogGroup").First(g => ((string)g.Attribute("Title")).StartsWith("UwtrocAttributeCombination :")).Element("LogEntry").Remove();
            var oldDir = Environment.CurrentDirectory;
            // The folder sits three levels below dir, so ../../../vld.vld resolves to dir/vld.vld.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(dir, "a", "b", "c")).FullName;
            try
            {
                // A reference identical to the library's report gives zero differences and a
                // commented output headed as having found none.
                File.WriteAllText(reference, xml);
                XmlOutput.XmlWrite(errors, reference);
                Assert.Equal(0, XmlOutput.errorCount);
                Assert.StartsWith("<!-- 0 ERRORS FOUND", File.ReadAllText(Path.Combine(dir, "vld_out_commented.xml")));

                // The reference is rewritten without one UwtrocAttributeCombination entry,
                // indented with four spaces and using CRLF line ends, so one difference is
                // counted.
                using (var writer = System.Xml.XmlWriter.Create(reference, new System.Xml.XmlWriterSettings { Indent = true, IndentChars = "    ", NewLineChars = "\r\n" }))
                    doc.Save(writer);
                XmlOutput.XmlWrite(errors, reference);
                Assert.Equal(1, XmlOutput.errorCount);
            }
            finally
            {
                Environment.CurrentDirectory = oldDir;
            }
        }
    }
}
