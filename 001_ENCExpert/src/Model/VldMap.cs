/*
 * Builds the same kind of error tree as Map, but from validation output read by VldParser. The
 * input is either a file path or the XML text a Map produced. Both constructors parse immediately
 * and then call Generate, so FileNode is ready once construction ends.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using S57Lib.Errors;
using S57Lib.Test;
using ENCExpert.EnumToString;
using ENCExpert.XmlToTree;
using System.Xml.Linq;

namespace ENCExpert.Model
{
    public class VldMap
    {
        public readonly string FileName;
        public readonly string Name;
        public readonly List<Err> Errs;
        public readonly Dictionary<string, int> RealErrorCount;
        public VldMap(string fileName)
        {
            FileName = fileName;
            FileInfo fileInfo = new FileInfo(fileName);
            Name = fileInfo.Name.Split('.')[0];
            VldParser vldParser = new VldParser(fileName);
            Errs = vldParser.Errs;
            RealErrorCount = vldParser.RealErrorCount;
            Generate();
        }
        /// <summary>
        /// Needs a Map whose Analize succeeded, since Map.Xml stays null otherwise.
        /// </summary>
        public VldMap(Map map)
        {
            FileName = map.FileName;
            Name = map.Name.Split('.')[0];
            VldParser vldParser = new VldParser(XDocument.Parse(map.Xml));
            Errs = vldParser.Errs;
            RealErrorCount = vldParser.RealErrorCount;
            Generate();
        }

        public FileNode FileNode { get; private set; }

        /// <summary>
        /// Распределить ошибки по группам и категориям.
        /// </summary>
        private void Generate()
        {
            FileNode = new FileNode
            {
                FileName = Name,
            };
            AddGroupError(Group.DatasetEntries, Errs);
            AddGroupError(Group.FeatureAndGeometryEntries, Errs);
            AddGroupError(Group.ScaminFeatureEntries, Errs);
        }

        /// <summary>
        /// Works like Map.AddGroupError but for Err records. It adds Level 2 group counts, then
        /// titles grouped by Name in key order; each title's errors are sorted by
        /// ErrComparerForSameClass, and the first error sets the title's Cat.
        /// </summary>
        private void AddGroupError(Group group, List<Err> errs)
        {
            List<Err> errors = errs.Where(e => e.Group == group).ToList();

            if (errors.Count == 0) return;

            // The counts cover the whole group before truncation.
            int critical = errors.Where(e => e.Cat == Cat.Critical).Count();
            int error = errors.Where(e => e.Cat == Cat.Error).Count();
            int warning = errors.Where(e => e.Cat == Cat.Warning).Count();

            GroupNode groupNode = new GroupNode { Name = GroupToString.ToString(group), Critical = critical, Error = error, Warning = warning, Level = 2 };
            FileNode.Groups.Add(groupNode);

            foreach (var groupTitle in errors.GroupBy(e => e.Name).OrderBy(g => g.Key))
            {
                List<Err> tittle_errors = groupTitle.OrderBy(x => x, new ErrComparerForSameClass()).ToList();
                int realCount = tittle_errors.Count();
                if (tittle_errors.Count != 0)
                {
                    int count = tittle_errors.Count();
                    Cat errorCat = tittle_errors.First().Cat;
                    // Unlike Map, the cap here is a fixed 200. With 250 errors under one name, the
                    // first 10 are kept and RealCount is 250; exactly 200 errors are all kept.
                    if (count > 200)
                    {
                        tittle_errors = tittle_errors.Take(10).ToList();
                    }
                    TitleNode titleNode = new TitleNode
                    {
                        Name = groupTitle.Key,
                        Count = tittle_errors.Count,
                        RealCount = realCount,
                        Cat = errorCat,
                        Level = 3
                    };
                    groupNode.Titles.Add(titleNode);
                    foreach (Err err in tittle_errors)
                    {
                        ErrorNode errorNode = new ErrorNode(err);
                        titleNode.Errors.Add(errorNode);
                    }
                }
            }
        }
    }
}
