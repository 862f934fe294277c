using System.Xml.Serialization;

namespace S57Lib.Errors
{
    /// <summary>
    /// Severity of a finding, in report order (critical first). Critical, Error and Warning are
    /// the same values under ENCExpert's names and carry the same XmlEnum texts.
    /// </summary>
    public enum Cat
    {
        [XmlEnum("critical")]
        C,
        [XmlEnum("error")]
        E,
        [XmlEnum("warning")]
        W,
        [XmlEnum("information")]
        information,

        [XmlEnum("critical")]
        Critical = C,
        [XmlEnum("error")]
        Error = E,
        [XmlEnum("warning")]
        Warning = W,
    }
}
