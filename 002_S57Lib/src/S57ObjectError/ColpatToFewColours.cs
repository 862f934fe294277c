/*
 * Reports S-58 check 508b for a feature other than LIGHTS that encodes COLPAT with at most one
 * COLOUR value. The class holds no state and shares its reference text with ColourNoColpat.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>
    /// Check 508b; the description, display message and XmlMessage state the reverse
    /// condition of 508a.
    /// </summary>
    public class ColpatToFewColours : Error
    {
        public override string No => "508b";

        /// <summary>
        /// "Does not contain more than one value" covers both a single COLOUR value and no value at
        /// all.
        /// </summary>
        public override string Descripton => "For each feature object (excluding LIGHTS) where COLPAT is encoded AND COLOUR does not contain more than one value.";

        public override string Message => "COLPAT is encoded without multiple values for COLOUR";

        public override string XmlMessage => "COLPAT is encoded, but COLOUR does not contain multiple values.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 508b\nS-57 ENC Product Specification, Ed. 2.0, § 3.5.2";

        public override string Solution => "Ensure COLPAT is only encoded where multiple COLOUR values are encoded.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;

        public override string ObjectsText => string.Empty;
    }
}
