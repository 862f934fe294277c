/*
 * Provides constant texts and classification for check 562, about NEWOBJ features whose INFORM
 * text fails to start with CLSNAM and contain CLSDEF.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.NEWOBJ
{
    public class NewobjInform : Error
    {
        public override string No => "562";

        /// <summary>
        /// Both parts are required. An INFORM that starts with CLSNAM but lacks CLSDEF still meets
        /// the condition, as does one that contains CLSDEF without the CLSNAM prefix.
        /// </summary>
        public override string Descripton => "For each NEWOBJ feature object where INFORM does not commence with the CLSNAM AND " +
            "contain the CLSDEF of the feature object.";

        public override string Message => "The text in INFORM does not commence with the CLSNAM object or contain the CLSDEF of the NEWOBJ feature object.";

        public override string XmlMessage => "INFORM does not commence with the CLSNAM followed by the CLSDEF of the feature.";

        /// <summary>
        /// The four references are joined with newline characters so that each appears on its own
        /// line.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 562\nS-57 Supplement No. 3, ch. 4 § 3.3.1\n" +
            "S-57 Supplement No. 3, Appendix A, ch. 1 (code 163)\nS-57 Supplement No. 3, Appendix A, ch. 2 (codes 190, 191 and 192)";

        public override string Solution => "Ensure that the text in INFORM commences with the CLSNAM followed by the CLSDEF of the NEWOBJ feature object.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;
    }
}
