using System.Xml.Serialization;

namespace S57Lib.Errors
{
    /// <summary>
    /// Text of the Category element of a report entry. SkinOfTheEarth is Skin under ENCExpert's
    /// name.
    /// </summary>
    public enum Category
    {
        [XmlEnum("Skin")]
        Skin,
        [XmlEnum("Topology")]
        Topology,
        [XmlEnum("Attribute")]
        Attribute,
        [XmlEnum("Aids To Navigation")]
        AidsToNavigation,
        [XmlEnum("Data Model")]
        DataModel,
        [XmlEnum("Bathymetry")]
        Bathymetry,
        [XmlEnum("Metadata")]
        Metadata,
        [XmlEnum("Exchange Set")]
        ExchangeSet,
        [XmlEnum("Relationship")]
        Relationship,
        [XmlEnum("Redundancy")]
        Redundancy,
        [XmlEnum("SCAMIN Policy")]
        SCAMINPolicy,

        [XmlEnum("Skin")]
        SkinOfTheEarth = Skin,
    }
}
