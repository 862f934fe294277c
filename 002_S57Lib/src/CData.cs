/*
 * Wraps a string so XmlSerializer writes it as a CDATA section, or as escaped plain text when
 * IsPlain is set. It converts implicitly to and from string, so it can stand in for string-typed
 * members.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

public class CData : IXmlSerializable, IComparable
{
    public static implicit operator CData(string value) => new CData(value);

    public static implicit operator string(CData cdata) => cdata._value;
    private string _value = null;

    [XmlIgnore]
    public bool IsPlain { get; set; } = false;

    public CData() : this(string.Empty) { }

    public CData(string value) => _value = value;

    public override string ToString() => _value;

    #region IXmlSerializable implementation

    public XmlSchema GetSchema() => null;

    public void ReadXml(XmlReader reader) => _value = reader.ReadElementString();

    public void WriteXml(XmlWriter writer)
    {

        if (IsPlain)
        {
            writer.WriteString(_value);
            return;
        }

        writer.WriteCData(_value);
    }
    #endregion

    public int CompareTo(object obj)
    {
        if (obj == null)
        {
            // A null argument sorts after this instance; otherwise the wrapped strings are
            // compared with string.CompareTo.
            return -1;
        }

        return this._value.CompareTo((obj as CData)._value);
    }
}
