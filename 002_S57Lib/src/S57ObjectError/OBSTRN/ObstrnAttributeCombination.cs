/*
 * Supplies the fixed texts and classification for check 1669, which reports OBSTRN features whose
 * attribute values form a combination the check's table does not allow.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.OBSTRN
{
    public class ObstrnAttributeCombination : Error
    {
        public override string No => "1669";

        public override string Descripton => "For each OBSTRN feature object where the attribute values " +
            "do not correspond to the table below.";

        public override string Message => "OBSTRN object with illogical attribute value combinations.";

        /// <summary>
        /// XmlMessage qualifies the finding with "possibly", whereas Message states it without
        /// qualification.
        /// </summary>
        public override string XmlMessage => "OBSTRN possibly contains an illegal combination of attribute values.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1669\nS-57 Use of the Object " +
            "Catalogue for ENC, Ed. 4.2.0, § 6.2.2";

        public override string Solution => "Amend attributes in accordance with the logical values defined in the table.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;

        /// <summary>
        /// ObjectsText returns an empty string instead of the base value, as it does in NewobjDefn.
        /// </summary>
        public override string ObjectsText => string.Empty;
    }
}
