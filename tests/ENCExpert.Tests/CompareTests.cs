/*
 * Writes small validation reports as XML files and checks how the comparison view model summarises
 * two of them. It also checks how a paired error node marks the part that differs. Test
 * parallelization is turned off for the whole assembly, so these tests run one at a time alongside
 * tests that share settings files and singletons.
 */
using System.Text;
using ENCExpert.Model;
using ENCExpert.ViewModel;
using ENCExpert.XmlToTree;
using S57Lib.Object;
using S57Lib.Test;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ENCExpert.Tests
{
    public class CompareTests
    {
        /// <summary>
        /// A reference report: the metadata section, then one LogGroup per group,
        /// holding one LogGroup per error type with its entries.
        /// </summary>
        private static string WriteVld(string fileName, params (string Group, string Name, string Severity, int Count)[] types)
        {
            // The empty first LogGroup stands for the parameters section; the asserted group nodes
            // come only from the LogGroups written after it.
            var xml = new StringBuilder("<Log><LogGroup Title=\"Validation Parameters\" />");
            // GroupBy keeps the order in which each group first appears, so groups come out in the
            // order the tuples give them.
            foreach (var group in types.GroupBy(t => t.Group))
            {
                xml.Append($"<LogGroup Title=\"{group.Key} : \">");
                foreach (var type in group)
                {
                    // The title carries the type name and its count. Entry messages are the name
                    // plus an index from 0, so ErrB's first entry reads "ErrB 0".
                    xml.Append($"<LogGroup Title=\"{type.Name} : {type.Count}\">");
                    for (int i = 0; i < type.Count; i++)
                        xml.Append($"<LogEntry Severity=\"{type.Severity}\"><Category>Metadata</Category><Message>{type.Name} {i}</Message><Reference>1.1</Reference></LogEntry>");
                    xml.Append("</LogGroup>");
                }
                xml.Append("</LogGroup>");
            }
            // A new GUID-named folder on each call lets two reports share a file name without
            // overwriting each other.
            string path = Path.Combine(Path.GetTempPath(), "enc-" + Guid.NewGuid().ToString("N"), fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, xml.Append("</Log>").ToString());
            return path;
        }

        [Fact]
        public void TwoReportsGiveTheirGroupsTypesAndTruncatedCounts()
        {
            // ErrC has 201 entries, more than the 10 the view shows. Its title gains "Shown 10"
            // and only ten error nodes are made. The group line sums counts per severity,
            // capitalised.
            var map1 = new VldMap(WriteVld("AB1.000.vld",
                ("Dataset Entries", "ErrA", "critical", 1),
                ("Feature and Geometry Entries", "ErrC", "error", 201),
                ("Feature and Geometry Entries", "ErrB", "warning", 2)));
            string path2 = WriteVld("AB1.vld", ("Feature and Geometry Entries", "ErrB", "warning", 1));
            var model = new CompareViewModel(map1, new VldMap(path2));

            // The first report's name loses its extensions ("AB1.000.vld" gives "AB1"), while the
            // second appears as its full path.
            Assert.Equal("Сравнение AB1 и " + path2, model.Title);
            Assert.Equal(new[] { "Dataset Entries: Critical 1.", "Feature and Geometry Entries: Error 201, Warning 2." },
                model.Group1Nodes.Select(g => g.Text));
            // Types within a group are listed by name, ErrB before ErrC, even though ErrC was
            // written first.
            Assert.Equal(new[] { "ErrB: Warning 2", "ErrC: Error 201. Shown 10" },
                model.Group1Nodes[1].Titles.Select(t => t.Text));
            Assert.Equal(10, model.Group1Nodes[1].Titles[1].Errors.Count);
            Assert.Equal(new[] { "Feature and Geometry Entries: Warning 1." }, model.Group2Nodes.Select(g => g.Text));
            var field = model.Group2Nodes[0].Titles[0].Errors[0];
            Assert.Equal("ErrB 0", field.Message);
            // The Reference element of an entry shows as a field titled "References".
            Assert.Equal(new[] { "Category Metadata", "References 1.1" }, field.Fields.Select(f => f.Title + " " + f.Text));
        }

        [Theory]
        [InlineData(ErrDiff.Obj, false, "Obj")]
        [InlineData(ErrDiff.Msg, true, "Message")]
        [InlineData(ErrDiff.Error, true, null)]
        public void PairedErrorMarksWhatDiffers(ErrDiff diff, bool headerSame, string differingField)
        {
            var err = new Err { Name = "X", Message = "m", Obj = new Obj { RCNM = RCNM.FE, RCID = 1, ClassName = "DEPARE" } };
            var node = new ErrorNode2(err, diff);
            Assert.Equal(headerSame, node.Same);
            // SingleOrDefault also requires that at most one field differs. For ErrDiff.Error no
            // field differs and the header stays the same; for Obj the header changes as well.
            Assert.Equal(differingField, node.Fields.SingleOrDefault(f => !f.Same)?.Title);
        }
    }
}
