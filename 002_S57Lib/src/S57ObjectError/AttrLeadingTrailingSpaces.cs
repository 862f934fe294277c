/*
 * Reports S-58 check 73a, an attribute value with leading or trailing spaces, and keeps the
 * attribute name and the value for the XML text.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class AttrLeadingTrailingSpaces : Error
    {
        public readonly string Attr;
        public readonly string Str;

        public AttrLeadingTrailingSpaces(string attr, string str)
        {
            Attr = attr;
            Str = str;
        }
        public override string No => "73a";

        public override string Descripton => "For each attribute value which contains a leading or trailing space.";

        public override string Message => "Attribute value contains leading or trailing spaces.";

        /// <summary>
        /// Example: Attr "OBJNAM" and Str " Pier" give: The value of attribute OBJNAM, " Pier",
        /// contains leading or trailing spaces.
        /// </summary>
        public override string XmlMessage => "The value of attribute " + Attr + ", \"" + Str + "\", contains leading or trailing spaces.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 73a";

        public override string Solution => "Remove leading or trailing spaces.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;

        public override string ObjectsText => string.Empty;

        /// <summary>
        /// Being private, this constructor means outside code must use the one that supplies the
        /// attribute and the value.
        /// </summary>
        private AttrLeadingTrailingSpaces()
        {
        }
    }
}
