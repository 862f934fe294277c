/*
 * Builds one small cell with two rocks and a feature of an unknown class, validates it, and turns
 * the tree's errors into an XML report with Builder. The tests then read that report back with
 * VldParser and compare it, either with itself or with an edited copy. The tree and its report are
 * built once in a static field that every test shares. A test that edits the report parses its own
 * copy from the string, so the shared XML is never changed.
 */
using System.Xml.Linq;
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Test;
using S57Lib.Tests.Support;
using S57Lib.Vld;
using Xunit;

namespace S57Lib.Tests.Report
{
    public class ReportTests
    {
        /// <summary>
        /// Two rocks with findings in both groups, and a feature of an unknown class (empty
        /// S57ClassDescription); returns the validated tree and its report.
        /// </summary>
        internal static (S57Tree Tree, string Xml) Validate(string dir)
        {
            var cell = new CellWriter { Dsnm = "GB500001.000" };
            cell.Vector(RCNM.VI, 1).SG2D((50.0, 1.0));
            cell.Vector(RCNM.VI, 2).SG2D((50.1, 1.0));
            // Both rocks share class 153 and the same value for attribute 179 but differ in
            // attribute 187. Feature 32 uses class 999 and sits on node 2 beside rock 31.
            cell.Feature(30, 153, PRIM.P).ATTF((187, "1"), (179, "5")).FSPT(RCNM.VI, 1);
            cell.Feature(31, 153, PRIM.P).ATTF((187, "4"), (179, "5")).FSPT(RCNM.VI, 2);
            cell.Feature(32, 999, PRIM.P).FSPT(RCNM.VI, 2);
            var path = Path.Combine(dir, cell.Dsnm);
            cell.Save(path);
            var tree = new S57Tree();
            // ReadFile must succeed before Builder runs, so a cell the reader rejects fails here
            // and not in each test.
            Assert.True(tree.ReadFile(path));
            return (tree, new Builder(tree).Build());
        }

        /// <summary>
        /// This runs once per test class in a fresh temporary directory. No test may change this
        /// tree or its error list.
        /// </summary>
        static readonly (S57Tree Tree, string Xml) cell = Validate(Directory.CreateTempSubdirectory("report").FullName);

        /// <summary>
        /// Matches the check name followed by " :", as in "NoSuchCheck : Warning 2", so a name is
        /// not taken for a longer name that starts with it. First throws when no group matches.
        /// </summary>
        static XElement Group(XDocument doc, string title) =>
            doc.Descendants("LogGroup").First(g => ((string)g.Attribute("Title")).StartsWith(title + " :"));

        /// <summary>
        /// Flattens an error into one string, so tree errors and parsed entries of different types
        /// can be compared as sorted lists. A null rcid leaves the last part empty.
        /// </summary>
        static string Key(string name, Cat cat, Category category, Group group, string message, string reference, uint? rcid) =>
            $"{name}|{cat}|{category}|{group}|{message}|{reference}|{rcid}";

        [Fact]
        public void ReportOfAValidatedCellReadsBackIntoTheSameErrors()
        {
            Assert.Contains("<LogGroup Title=\"GB500001 : Critical ", cell.Xml);
            Assert.Contains("Dataset Name: GB500001]]>", cell.Xml);
            // Two isolated nodes and no cartographic records.
            Assert.Contains("Number of Isolated Node Records: 2]]>", cell.Xml);
            Assert.Contains("Coordinate Units: 1 (lat/long)]]>", cell.Xml);
            // Both groups must be present so that the round trip below covers entries of each.
            Assert.Contains(cell.Tree.Errors, e => e.Group == Errors.Group.Dataset_Entries);
            Assert.Contains(cell.Tree.Errors, e => e.Group == Errors.Group.Feature_and_Geometry_Entries);

            var read = new VldParser(XDocument.Parse(cell.Xml)).Errs;

            // The object id comes from the vector record, else the feature record, else the
            // error's object. Sorting makes the comparison independent of report order, yet
            // duplicates must still match in number.
            var expected = cell.Tree.Errors.Select(e => Key(e.Title, e.Cat, e.Category, e.Group, e.XmlMessage, e.XmlReference,
                e.VRID?.RCID ?? e.FRID?.RCID ?? e.S57Object?.FRID.RCID)).OrderBy(k => k);
            Assert.Equal(expected, read.Select(e => Key(e.Name, e.Cat, e.Category, e.Group, e.Message, e.Ref, e.Obj?.RCID)).OrderBy(k => k));
        }

        [Fact]
        public void ComparingWithAReferenceListsTheMissingAndTheExtraError()
        {
            var own = new VldParser(XDocument.Parse(cell.Xml));
            // A report compared with itself gives no difference.
            Assert.True(own.Compare(own.Errs, own.Errs, out _));

            var reference = XDocument.Parse(cell.Xml);
            // Dropping rock 30's entry leaves the tree with an error that the reference lacks.
            Group(reference, "FeatureOutsideDataCov").Elements("LogEntry").First(e => e.Descendants("EncObjId").Single().Value == "0000000030").Remove();
            // The copied entry is retargeted to rock 31, giving the reference an error that the
            // tree lacks.
            var extra = new XElement(Group(reference, "InvalidAttributeValue").Element("LogEntry"));
            extra.Descendants("EncObjId").Single().ReplaceNodes(new XCData("0000000031"));
            Group(reference, "InvalidAttributeValue").Add(extra);

            Assert.False(own.Compare(own.Errs, new VldParser(reference).Errs, out var text));
            // Text before this marker lists errors only in the reference (the added entry for 31).
            // Text after it lists errors only in the tree (the removed entry for 30).
            var parts = text.Split("+Ошибки которые есть в S57Tree но нет в VLD+");
            Assert.Equal(2, parts.Length);
            Assert.Contains("InvalidAttributeValue\n", parts[0]);
            Assert.Contains("Object UWTROC FE 31", parts[0]);
            Assert.DoesNotContain("FeatureOutsideDataCov", parts[0]);
            Assert.StartsWith("\n--------------------------------------------\nFeatureOutsideDataCov\n", parts[1]);
            Assert.Contains("Object UWTROC FE 30", parts[1]);
            Assert.DoesNotContain("InvalidAttributeValue", parts[1]);
        }

        [Fact]
        public void ReferenceErrorNamesAreTakenAsWrittenAndATitleWithoutCountIsRefused()
        {
            var reference = XDocument.Parse(cell.Xml);
            var group = Group(reference, "UwtrocAttributeCombination");
            // The renamed group keeps its count, so its entries are still read under a name that
            // no check produces, and they appear only on the reference side.
            group.Attribute("Title").Value = "NoSuchCheck : Warning 2";

            var own = new VldParser(XDocument.Parse(cell.Xml));
            Assert.False(own.Compare(own.Errs, new VldParser(reference).Errs, out var text));
            Assert.Contains("+Ошибки которые есть в VLD но нет в S57Tree+\n--------------------------------------------\nNoSuchCheck\n", text);

            // Without the " : severity count" part the title cannot be split, and the VldParser
            // constructor throws.
            group.Attribute("Title").Value = "NoSuchCheck";
            Assert.Throws<NotImplementedException>(() => new VldParser(reference));
        }

        [Fact]
        public void CheckComparedWithItsOwnReportShowsNoDifferenceUntilAnErrorIsRemoved()
        {
            var errors = cell.Tree.Errors.Where(e => e.Title == "UwtrocAttributeCombination").ToList();
            Assert.Equal(2, errors.Count);
            // This overload compares one check's errors with that check's entries in the parsed
            // report.
            Assert.True(new VldParser(XDocument.Parse(cell.Xml)).Compare(errors, errors[0].XmlReference, out _));

            var reference = XDocument.Parse(cell.Xml);
            Group(reference, "UwtrocAttributeCombination").Element("LogEntry").Remove();
            // Removing one of the two entries leaves counts of 2 against 1.
            Assert.False(new VldParser(reference).Compare(errors, errors[0].XmlReference, out var text));
            Assert.Contains("S57Error count 2. Vld error 1", text);
        }

        /// <summary>A reference report writes an empty element as &lt;X/&gt;, which XmlTester reads as &lt;X&gt;&lt;/X&gt;.</summary>
        [Fact]
        public void XmlTesterReadsTheReportAgainstOneInReferenceSpelling()
        {
            var errors = cell.Tree.Errors.Where(e => e.Title == "InvalidFeatureCode").ToList();
            var reference = Path.Combine(Directory.CreateTempSubdirectory("report").FullName, "GB500001.vld");
            // The unknown-class feature 32 leaves S57ClassDescription empty, so both spellings of
            // that element are rewritten in the self-closing form, and the declaration gets single
            // quotes.
            File.WriteAllText(reference, cell.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version='1.0' encoding='UTF-8'?>")
                .Replace("<S57ClassDescription />", "<S57ClassDescription/>").Replace("<S57ClassDescription></S57ClassDescription>", "<S57ClassDescription/>"));

            // The test expects 0 when the re-spelt file is checked against the report for the
            // InvalidFeatureCode errors.
            Assert.Equal(0, new XmlTester(errors, reference, cell.Xml).Test("InvalidFeatureCode", false));
        }
    }
}
