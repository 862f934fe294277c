/*
 * Reports a TIMEND or TIMSTA value in the wrong format. Attr, FieldValue and ExpectedFormat are
 * settable state that XmlMessage reads on each access, so set them before the message is produced.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;

namespace S57Lib.S57ObjectError
{
    public class TimeAttrFormat : Error
    {
        public override string No => "1517";
        public override string Descripton => "For each feature object where TIMEND or TIMSTA is Known AND their values do not conform to the format defined in Chapter 2 of S-57 Appendix A.";

        public override string Message => "TIMEND or TIMSTA are not formatted correctly.";

        /// <summary>
        /// Mixing concatenation with interpolation still yields one sentence. Example: FieldValue
        /// "25" with ExpectedFormat "F" gives 'The format of value "25" is invalid for attribute
        /// ... Expected format: F.'
        /// </summary>
        public override string XmlMessage => "The format of value \"" + FieldValue + "\" is invalid for " +
                $"attribute {Attr}. Expected format: {ExpectedFormat}.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, checks 26b and 1517
S-57 Appendix A, ch. 2 (codes 168 and 169)
S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.6";

        public override string Solution => "Amend the formatting of TIMEND or TIMSTA.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;

        /// <summary>
        /// These setters are public, unlike the internal ones on SourceSurveyDateFormat, so code
        /// outside the assembly can also fill them.
        /// </summary>
        public Attr Attr { get; set; }

        public string FieldValue { get; set; }

        public string ExpectedFormat { get; set; }
    }
}
