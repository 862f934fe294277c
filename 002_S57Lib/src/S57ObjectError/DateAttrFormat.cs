/*
 * Reports a date attribute value that is not formatted per ISO 8601:1988. It carries the
 * attribute, the raw value and the expected format for the XML message.
 */
using S57Lib.S57Attribute;
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class DateAttrFormat : Error
    {
        public override string No => "1515a";

        public override string Descripton => "For each feature object where a value of DATEND, DATSTA, PEREND or PERSTA does not conform to the formatting defined in ISO 8601:1988.";

        public override string Message => "Date attribute not formatted according to ISO 8601:1988.";

        /// <summary>
        /// Example: FieldValue "2020/05/01", an Attr that formats as DATSTA, and ExpectedFormat
        /// "CCYYMMDD" give: The format of value "2020/05/01" is invalid for attribute DATSTA.
        /// Expected format: CCYYMMDD.
        /// </summary>
        public override string XmlMessage => string.Format("The format of value \"{0}\" is invalid for attribute {1}. Expected format: {2}.", FieldValue, Attr, ExpectedFormat);

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26b and 1515a\nS-57 Appendix A, ch. 2 (codes 85, 86, 118 and 119)\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.5\nS-57 Maintenance Document (Cumulative) Number 8";

        public override string Solution => "Amend formatting to conform to ISO 8601:1988.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.Attribute;
        /// <summary>
        /// The setters are internal, so only code in this assembly fills these values.
        /// </summary>
        internal Attr Attr { get; set; }
        internal string FieldValue { get; set; }
        internal string ExpectedFormat { get; set; }
    }
}
