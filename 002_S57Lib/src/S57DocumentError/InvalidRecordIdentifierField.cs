using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    /// <summary>
    /// Describes the error for prohibited records, fields or subfields in a dataset file. The XML
    /// message is the caller's SpecialXmlMessage, with an empty default when none is given.
    /// </summary>
    public class InvalidRecordIdentifierField : Error
    {
        public override string No => "540b";

        public override string Descripton => "If data set file contains prohibited records, fields or subfields.";

        public override string Message => "Prohibited records, fields or subfields used.";

        /// <summary>
        /// The fallback applies only to null; an empty SpecialXmlMessage is returned as is.
        /// </summary>
        public override string XmlMessage => SpecialXmlMessage ??
            DefaultXmlMessage;

        public override string XmlReference => "S-58, Ed. 6.1.0, check 540b\n" +
            "S-57, Ed. 3.1, Part 3 § 5.1.4\n" +
            "S-57 ENC Product Specification, Ed. 2.0, § 6.3 and 6.4";

        public override string Solution => "Remove prohibited records/values.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;

        public string SpecialXmlMessage { get; set; }


        /// <summary>
        /// Gives an empty message rather than null when no special text is set.
        /// </summary>
        private string DefaultXmlMessage => string.Empty;

        public override Group Group => Group.Dataset_Entries;
    }
}
