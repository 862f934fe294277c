/*
 * Reports S-58 check 508a: a feature other than LIGHTS with several COLOUR values but no COLPAT.
 * It is the counterpart of ColpatToFewColours and holds no state.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class ColourNoColpat : Error
    {
        public override string No => "508a";

        /// <summary>
        /// LIGHTS is excluded, and a Null COLPAT counts the same as an absent one.
        /// </summary>
        public override string Descripton => "For each feature object (excluding LIGHTS) where more than one value of COLOUR is encoded AND COLPAT is not Present OR is Null.";

        public override string Message => "COLOUR has multiple values without a value for COLPAT";

        public override string XmlMessage => "COLOUR contains more than one value, but COLPAT does not have a value.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 508a\nS-57 ENC Product Specification, Ed. 2.0, § 3.5.2";

        public override string Solution => "Ensure COLPAT has a value where multiple COLOUR values are encoded.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;

        public override string ObjectsText => string.Empty;
    }
}
