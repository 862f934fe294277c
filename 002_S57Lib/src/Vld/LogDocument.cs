/*
 * Builds the validation log as a two-level XML tree and serialises it. FindOrAddGroup makes a
 * level-1 LogGroup per Group, and Add files each Error's LogEntry under a level-2 LogGroup per
 * error title, attaching the affected object and its related objects. Both group titles embed
 * per-category counts from GroupCounters and TitleCounters, which must be filled before Add runs.
 * Serialize then writes the whole tree with XmlSerializer.
 */
using S57Lib.Errors;
using S57Lib.S57Objects;
using System.Text;
using System.Xml.Serialization;

namespace S57Lib.Vld;

public class LogDocument
{
    [XmlAttribute] public string Toolname;

    [XmlElement(ElementName = "LogGroup")] public List<LogGroup> LogGroups { get; set; }
    /// <summary>
    /// Per Group, the number of errors in each Cat; FindOrAddGroup reads it to build level-1
    /// titles, and a missing group gives the tail "No Errors".
    /// </summary>
    [XmlIgnore] public Dictionary<Group, Dictionary<Cat, int>> GroupCounters = new Dictionary<Group, Dictionary<Cat, int>> { };
    /// <summary>
    /// Same counts keyed by error title; Add reads it with the indexer, so a missing title or
    /// category throws KeyNotFoundException.
    /// </summary>
    [XmlIgnore] public Dictionary<string, Dictionary<Cat, int>> TitleCounters = new Dictionary<string, Dictionary<Cat, int>> { };
    /// <summary>
    /// When one title has more errors of a category than this, Add keeps only ShowIfTruncated
    /// entries in that title's group and GroupTail appends "(10 shown)".
    /// </summary>
    [XmlIgnore] public int MaxNotTruncated = 200;
    [XmlIgnore] public int ShowIfTruncated = 10;
    /// <summary>
    /// Cell name stamped on every ObjName; only the second constructor sets it, so the
    /// parameterless one leaves it null.
    /// </summary>
    [XmlIgnore] string CellName;

    public LogDocument()
    {
        LogGroups = new List<LogGroup>();
    }
    public LogDocument(string cellname, string toolname, List<LogGroup> logGroups = null) : this()
    {
        CellName = cellname;
        Toolname = toolname;
        // A null logGroups keeps the empty list created by the parameterless constructor.
        if (logGroups == null) return;
        LogGroups = logGroups;
    }

    public string Serialize()
    {
        string s = null;

        using (var ms = new System.IO.MemoryStream())
        {
            // UTF-8 without a byte-order mark, four-space indent and CRLF line breaks; the
            // replacements below rely on this CRLF and four-space layout.
            var settings = new System.Xml.XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true, IndentChars = new string(' ', 4), NewLineChars = "\r\n" };
            using (var xw = System.Xml.XmlWriter.Create(ms, settings))
            {
                var xS = new XmlSerializer(typeof(LogDocument));
                var ns = new XmlSerializerNamespaces();
                // An empty prefix and namespace pair stops XmlSerializer from adding its default
                // xsi and xsd declarations to the root.
                ns.Add("", "");
                var vldXmlWriter = new VldWriter(xw);
                xS.Serialize(vldXmlWriter, this, ns);
            }
            s = Encoding.UTF8.GetString(ms.ToArray());
        }
        // Where a LogGroup end tag directly follows its start tag, it is moved to its own line and
        // indented four spaces.
        s = s.Replace("></LogGroup>", ">\r\n    </LogGroup>");
        s = s.Replace("\xA9", "&#169;");
        return s;
    }

    /// <summary>
    /// Builds the count suffix of a group title. For counts {C: 3, W: 250} with truncate set, the
    /// result is " : " and two labels joined by ", ", the second ending " (10 shown)" because 250
    /// &gt; 200.
    /// </summary>
    public string GroupTail(Dictionary<Cat, int> catCounts, bool truncate = false)
    {
        // counters for each category
        List<string> cats = new List<string>();
        if (catCounts != null)
        {
            // Only C, E and W are reported, always in this order; other categories are ignored.
            List<Cat> uniqueCats = new List<Cat>() { Cat.C, Cat.E, Cat.W };
            foreach (var c in uniqueCats)
                if (catCounts.ContainsKey(c))
                {
                    var xml = Utils.GetXmlEnum(typeof(Cat), c);
                    // Capitalises the first letter of the category's XML name and appends the
                    // count, so a name such as "abc" with 3 becomes "Abc 3".
                    string cat = string.Format("{0}{1} {2}", xml.ToString().ToUpper()[0], xml.ToString().Substring(1), catCounts[c]);
                    if (truncate && catCounts[c] > MaxNotTruncated)
                        cat += $" ({ShowIfTruncated} shown)";
                    cats.Add(cat);
                }
        }
        // A null dictionary, or one without C, E or W, yields " : No Errors".
        if (!cats.Any())
            cats.Add("No Errors");
        return " : " + string.Join(", ", cats);
    }

    /// <summary>
    /// Returns null when truncation drops the entry, so callers must allow for a null result.
    /// </summary>
    public LogEntry Add(Error error, bool newRef = false)
    {
        LogEntry logEntry = null;

        // newRef picks XmlReferenceNew over XmlReference; the text is split on newlines into one
        // Reference element per line, or left out when empty.
        if (newRef)
        {
            logEntry = new LogEntry(error.Cat)
            {
                Category = error.Category,
                Message = error.XmlMessage,
                References = string.IsNullOrEmpty(error.XmlReferenceNew) ? null : error.XmlReferenceNew.Split('\n').ToList(),
            };
        }
        else
        {
            logEntry = new LogEntry(error.Cat)
            {
                Category = error.Category,
                Message = error.XmlMessage,
                References = string.IsNullOrEmpty(error.XmlReference) ? null : error.XmlReference.Split('\n').ToList(),
            };
        }

        object obj = null;
        NetTopologySuite.Geometries.Coordinate coordinate = null;

        // Later checks overwrite earlier ones, so the object shown is VRID if set, else FRID, else
        // the S57 object; an S57 object falls back to its centroid only when XmlCoordinateShow is
        // set.
        if (error.S57Object is not null)
        {
            obj = error.S57Object;
            coordinate = error.S57Object.FRID?.Coordinate ?? (error.XmlCoordinateShow ? error.S57Object.FRID?.Geometry?.Centroid?.Coordinate : null);
        }

        if (error.FRID is not null)
        {
            obj = error.FRID;
            coordinate = error.FRID.Coordinate;
        }

        if (error.VRID is not null)
        {
            obj = error.VRID;
            coordinate = error.VRID.Coordinate;
        }

        if (obj is not null)
        {
            logEntry.ObjName = new ObjName(CellName, obj)
            {
                Coordinate = error.XmlCoordinateAlt ?? coordinate,
            };

            // Explicit related objects replace all the lists below.
            if (error.XmlRelatedObjects is not null)
            {
                foreach (Error.XmlRelatedObject ro in error.XmlRelatedObjects)
                    logEntry.RelatedObjects.Add(new RelatedObject(CellName, ro));
            }
            else
            {
                // Each coordinate becomes a related entry pointing at the same main object,
                // differing only in position.
                if (error.XmlCoordinatesInRelated is not null)
                {
                    foreach (NetTopologySuite.Geometries.Coordinate c in error.XmlCoordinatesInRelated)
                    {
                        logEntry.RelatedObjects.Add(new RelatedObject()
                        {
                            ObjName = new ObjName(CellName)
                            {
                                Coordinate = c,
                                EncObject = new EncObject(obj),
                            },
                        });
                    }
                }

                // FRID and VRID lists are skipped when coordinates are given, the S57 list is not;
                // output order is coordinates, FRIDs by RCID, S57 objects by FRID NAME, VRIDs by
                // RCID.
                if (error.FRIDRelatedObjects is not null && error.XmlCoordinatesInRelated is null)
                {
                    foreach (var r in error.FRIDRelatedObjects.OrderBy(x => x.RCID))
                    {
                        var o = new RelatedObject(CellName, r);
                        logEntry.RelatedObjects.Add(o);
                    }
                }

                if (error.RelatedObjects is not null)
                {
                    foreach (var r in error.RelatedObjects.OrderBy(x => x.FRID?.NAME))
                    {
                        RelatedObject o = new RelatedObject(CellName, r);
                        // Nulled strings are left out by XmlSerializer, so the token and
                        // description vanish from this related object.
                        if (error.XmlClassHideRelated)
                        {
                            o.ObjName.S57ClassToken = null;
                            o.ObjName.S57ClassDescription = null;
                        }
                        logEntry.RelatedObjects.Add(o);
                    }
                }

                if (error.VRIDRelatedObjects is not null && error.XmlCoordinatesInRelated is null)
                {
                    foreach (var r in error.VRIDRelatedObjects.OrderBy(x => x.RCID))
                    {
                        var o = new RelatedObject(CellName, r);
                        logEntry.RelatedObjects.Add(o);
                    }
                }
            }
        }

        var logGroup = FindOrAddGroup(error.Group);
        // The title embeds the count tail, so an existing group is found only while the counters
        // stay unchanged; different counts would start a second group.
        var title = error.Title + GroupTail(TitleCounters[error.Title], true);
        var group = logGroup.LogGroups.Where(lg => lg.Title == title).FirstOrDefault();
        if (group is null)
        {
            group = new LogGroup(title, 2);
            logGroup.LogGroups.Add(group);
        }

        // With 250 errors of this category under the title, the first 10 entries are kept and each
        // later call returns null; the count covers all entries in the group, whatever their
        // category.
        if (TitleCounters[error.Title][error.Cat] > MaxNotTruncated && group.LogEntries.Count() >= ShowIfTruncated)
            return null;

        group.LogEntries.Add(logEntry);
        return logEntry;
    }

    /// <summary>
    /// Returns the level-1 group, creating it on first use; its title is the XML enum name plus the
    /// untruncated count tail.
    /// </summary>
    public LogGroup FindOrAddGroup(Group group)
    {
        var groupName = Utils.GetXmlEnum(typeof(Group), group) + GroupTail(GroupCounters.GetValueOrDefault(group));
        var logGroup = LogGroups.Where(lg => lg.Title == groupName).FirstOrDefault();
        if (logGroup is null)
        {
            logGroup = new LogGroup(groupName, 1);
            LogGroups.Add(logGroup);
        }

        return logGroup;
    }
}
