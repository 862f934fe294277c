using System.Xml.Serialization;

namespace S57Lib.Errors
{
    /// <summary>
    /// Top-level sections of a report, in the order the report creates them. The second names are
    /// ENCExpert's for the same values and carry the same XmlEnum texts, which Error.CompareTo sorts by.
    /// </summary>
    public enum Group
    {
        [XmlEnum("Dataset Entries")]
        Dataset_Entries,
        [XmlEnum("Feature and Geometry Entries")]
        Feature_and_Geometry_Entries,
        [XmlEnum("SCAMIN Policy Feature Entries")]
        SCAMIN_Policy_Feature_Entries,

        [XmlEnum("Dataset Entries")]
        DatasetEntries = Dataset_Entries,
        [XmlEnum("Feature and Geometry Entries")]
        FeatureAndGeometryEntries = Feature_and_Geometry_Entries,
        [XmlEnum("SCAMIN Policy Feature Entries")]
        ScaminFeatureEntries = SCAMIN_Policy_Feature_Entries,
    }
}
