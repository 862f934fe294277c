/*
 * One serialisable log line: severity as an attribute, an optional category, the message,
 * reference lines, the affected object and any related objects.
 */
using S57Lib.Errors;
using System.Xml.Serialization;

namespace S57Lib.Vld;

public class LogEntry
{
    [XmlIgnore]
    public Error Error;

    [XmlAttribute] public Cat Severity { get; set; }
    public Category? Category { get; set; }
    /// <summary>
    /// Follows XmlSerializer's Specified convention, so a null Category leaves its element out.
    /// </summary>
    [XmlIgnore] public bool CategorySpecified => Category.HasValue;
    public CData Message { get; set; }
    [XmlElement(ElementName = "Reference")] public List<string> References { get; set; }
    public ObjName ObjName { get; set; }
    [XmlElement(ElementName = "RelatedObject")] public List<RelatedObject> RelatedObjects { get; set; }

    public LogEntry()
    {
        RelatedObjects = new List<RelatedObject>();
    }

    public LogEntry(Cat severity) : this()
    {
        Severity = severity;
    }
}
