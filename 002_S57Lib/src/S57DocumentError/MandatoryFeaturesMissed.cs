using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    /// <summary>
    /// Describes the error for a dataset lacking one of the mandatory meta features. The caller
    /// completes XmlMessage through SpecailXmlMessage and Solution through FeatureType, and the
    /// inherited SpecialTitle decides the reported group.
    /// </summary>
    internal class MandatoryFeaturesMissed : Error
    {
        public override string No => "505";

        public override string Descripton => "If either M_COVR, M_NSYS or M_QUAL meta objects do not exist within the data set.";

        public override string Message => "Mandatory feature objects are missing.";

        /// <summary>
        /// Concatenation means an unset SpecailXmlMessage leaves the text ending at "mandatory ".
        /// </summary>
        public override string XmlMessage => "Dataset is missing mandatory " + SpecailXmlMessage;

        public override string XmlReference => "S-58, Ed. 6.1.0, check 505\n" +
            "S-57 ENC Product Specification, Ed. 2.0, § 3.4";

        public override string Solution => "Include mandatory feature objects " + FeatureType;

        public override Cat Cat => Cat.C;

        public override Category Category => Category.Topology;

        public override Group Group
        {
            get
            {
                // An ordinal, case-sensitive match on exactly these two titles selects
                // Dataset_Entries. Any other title, including null, falls to
                // Feature_and_Geometry_Entries.
                if (SpecialTitle == "NoNavSystemOfMarks" ||
                    SpecialTitle == "NoQualityOfBathymetricData")
                    return Group.Dataset_Entries;
                else 
                    return Group.Feature_and_Geometry_Entries;
            }
        }

        public string FeatureType { get; set; }

        public string SpecailXmlMessage { get; set; }
    }
}
