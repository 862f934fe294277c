/*
 * Gives the texts and classification for check 566 on NEWOBJ features. The caller can replace the
 * default XmlMessage with a case-specific one through SpecialXmlMessage.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.NEWOBJ
{
    public class NewobjDefn : Error
    {
        public override string No => "566";

        public override string Descripton => "For each NEWOBJ feature object with the attributes CLSDEF, CLSNAM and SYMINS " +
            "not populated with exactly one of the following combinations:";

        public override string Message => "Invalid use of NEWOBJ.";

        /// <summary>
        /// The ?? operator falls back to the default text only while SpecialXmlMessage is null. An
        /// empty string assigned there is returned as it is.
        /// </summary>
        public override string XmlMessage => SpecialXmlMessage ?? "The definition of this NEWOBJ feature, as defined by CLSNAM, CLSDEF and SYMINS, does not " +
            "reflect the encoding guidance.";

        public string SpecialXmlMessage { get; set; }

        public override string XmlReference => "S-58, Ed. 6.1.0, check 566\nS-57 Use of the Object " +
            "Catalogue for ENC, Ed. 4.2.0, § 12.14.1.1";

        public override string Solution => "Amend to reflect encoding guidance.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;

        /// <summary>
        /// ObjectsText returns an empty string for this check instead of the base value.
        /// </summary>
        public override string ObjectsText => string.Empty;
    }
}
