/*
 * Reports a SORDAT, SUREND or SURSTA value in the wrong date format. Code in the same assembly
 * fills Attr, FieldValue and ExpectedFormat through the internal setters, and XmlMessage
 * interpolates them on every read.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;

namespace S57Lib.S57ObjectError
{
    public class SourceSurveyDateFormat : Error
    {
        public override string No => "1515b";
        public override string Descripton => "For each feature object where a value of SORDAT, SUREND or SURSTA does not conform to the formatting defined in S-57 Appendix B.1, Annex A.";
        public override string Message => "Date attribute not formatted according to the S-57 Use of the Object Catalogue for ENC.";
        
        /// <summary>
        /// Example: with FieldValue "abc" and ExpectedFormat "F", the text reads 'The format of
        /// value "abc" is invalid for attribute ... Expected format: F.', where Attr appears
        /// through its ToString.
        /// </summary>
        public override string XmlMessage => $"The format of value \"{FieldValue}\" is invalid for attribute {Attr}. " +
                "Expected format: " + ExpectedFormat + ".";

        public override string XmlReference => @"S-58, Ed. 6.1.0, checks 26b and 1515b
S-57 Appendix A, ch. 2 (codes 147, 151 and 152)
S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.5
S-57 Maintenance Document (Cumulative) Number 8";

        public override string Solution => "Amend formatting to conform to ISO the S- 57 Use of the Object Catalogue for ENC.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;

        /// <summary>
        /// Setters are internal, so only this assembly can assign these; a string left null
        /// interpolates as nothing inside the message.
        /// </summary>
        internal Attr Attr { get; set; }

        internal string FieldValue { get; set; }

        internal string ExpectedFormat { get; set; }
    }
}
