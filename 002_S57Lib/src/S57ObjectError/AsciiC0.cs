/*
 * Describes check 551a, an error for text attribute values that contain C0 characters. The
 * constructor stores the attribute name and the offending characters, and only the XML message
 * uses them. ObjectsText is always empty.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>
    /// The C0 characters error with XML message containing attribute name and C0 characters.
    /// </summary>
    public class AsciiC0 : Error
    {
        /// <summary>
        /// The parameterless constructor is private, so code outside the class must supply both
        /// values.
        /// </summary>
        private AsciiC0() { }

        public readonly string AttrName;
        public readonly string ProhSimb;

        public AsciiC0(string attrName, string prohSimbStr)
        {
            AttrName = attrName;
            ProhSimb = prohSimbStr;
        }

        public override string No => "551a";

        public override string Descripton => "If text attribute values use (C0) characters (C0 as defined in S-57 Part 3, Annex B).";

        public override string Message => "C0 characters used in text attribute values.";

        /// <summary>
        /// ProhSimb is inserted unchanged, so the report shows whatever formatting the caller gave
        /// it.
        /// </summary>
        public override string XmlMessage => $"{AttrName} contains C0 character(s) {ProhSimb}.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 551a\nS-57 ENC Product Specification, Ed. 2.0, § 3.5.5\nS-57, Ed. 3.1, Part 3 Annex B";

        public override string Solution => "Correct text attribute values.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;

        public override string ObjectsText => string.Empty;
    }
}
