/*
 * Defines checks 520d and 520e for text outside NATF that uses lexical level 2. The class is
 * internal, so only this assembly can create it, and it carries the attribute that triggered it.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    internal class AttrContainsNonAsciiChars : S57Lib.Errors.Error
    {
        public override string No => "520d";
        public override string Descripton => "If lexical level 2 has been used anywhere other than the NATF field.";

        public override string Message => "Lexical level 2 used outside of the NATF field. (Return character sets used and the sequence found.)";

        /// <summary>
        /// The Attr property is formatted into the text through string.Format, so set it before
        /// XmlMessage is read.
        /// </summary>
        public override string XmlMessage => string.Format("The value of {0}, encoded using lexical level 0, contains non-ASCII characters.", this.Attr);

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 520d and 520e" +
                                    "\nS-57 ENC Product Specification, Ed. 2.0, § 3.5.5 and 3.11";

        public override string Solution => "Amend text to remove lexical level 2 characters.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Attribute;

        public S57Attribute.Attr Attr { get; set; }
    }
}
