/*
 * A titled node of the log tree holding entries and nested groups; Level records its depth and is
 * not serialised.
 */
using System.Xml.Serialization;

namespace S57Lib.Vld;

public class LogGroup
{
    [XmlAttribute]
    public string Title;
    [XmlIgnore] public int Level;
    [XmlElement(ElementName = "LogEntry")] public List<LogEntry> LogEntries { get; set; }
    [XmlElement(ElementName = "LogGroup")] public List<LogGroup> LogGroups { get; set; }

    public LogGroup()
    {
        LogGroups = new List<LogGroup>();
        LogEntries = new List<LogEntry>();
    }
    public LogGroup(string title, IEnumerable<string> messages = null, bool isPlainMessages = false) : this()
    {
        Title = title;
        if (messages == null) return;
        // Null or empty messages are dropped; each remaining one becomes an information entry
        // whose CData is marked plain when isPlainMessages is set.
        LogEntries = messages.Where(s => !string.IsNullOrEmpty(s)).Select(s => new LogEntry(Errors.Cat.information) { Message = new CData(s) { IsPlain = isPlainMessages } }).ToList();
    }
    public LogGroup(string title, int level) : this(title, null, false)
    {
        Level = level;
    }
}
