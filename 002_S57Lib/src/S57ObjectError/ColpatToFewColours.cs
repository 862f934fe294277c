using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>
    /// Check 508b; the description and display message are the same as for 508a, and only
    /// XmlMessage states the reverse condition.
    /// </summary>
    public class ColpatToFewColours : Error
    {
        public override string No => "508b";

        public override string Descripton => "For each feature object (excluding LIGHTS) where more than one value of COLOUR is encoded AND COLPAT is not Present OR is Null.";

        public override string Message => "COLOUR has multiple values without a value for COLPAT";

        public override string XmlMessage => "COLPAT is encoded, but COLOUR does not contain multiple values.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 508b\nS-57 ENC Product Specification, Ed. 2.0, § 3.5.2";

        public override string Solution => "Ensure COLPAT has a value where multiple COLOUR values are encoded.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;

        /// <summary>
        /// Empty objects text, as for 508a.
        /// </summary>
        public override string ObjectsText => string.Empty;
    }
}
