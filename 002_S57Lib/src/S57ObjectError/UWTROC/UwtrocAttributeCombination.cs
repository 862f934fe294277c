/*
 * Defines check 1657 for underwater rocks whose VALSOU, QUASOU, WATLEV, TECSOU and SOUACC values
 * do not form an expected combination.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.UWTROC
{
    public class UwtrocAttributeCombination : S57Lib.Errors.Error
    {
        public override string No => "1657";

        /// <summary>
        /// Additional values may be encoded beyond the expected ones, which is why Message and
        /// XmlMessage call the combination possible rather than certain.
        /// </summary>
        public override string Descripton => "For each UWTROC feature object where the values " +
                                    "of VALSOU, QUASOU, WATLEV, TECSOU and SOUACC are not as defined in" +
                                    " the table below (additional values may be encoded).";

        public override string Message => "Possible illogical attribute values for UWTROC object.";

        public override string XmlMessage => "UWTROC possibly contains an illegal combination of attribute values.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1657" +
                                    "\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.1.2";

        public override string Solution => "Amend to logical attribute combination for UWTROC object.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Attribute;
        /// <summary>
        /// ObjectsText is overridden to an empty string, so this finding supplies no objects text
        /// of its own.
        /// </summary>
        public override string ObjectsText => string.Empty;
    }
}
