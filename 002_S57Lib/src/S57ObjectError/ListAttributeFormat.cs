/// <summary>
/// 1673a Single attribute of wrong format.
/// </summary>
using S57Lib.Errors;
using S57Lib.S57Attribute;

namespace S57Lib.S57ObjectError
{
    /// <summary>Single attribute of wrong format.</summary>
    internal class ListAttributeFormat : Error
    {
        public override string No => @"1673a";

        public override string Descripton => @"For each SBDARE feature object where NATSUR values are not separated by a comma or slash (without spaces).";

        public override string Message => @"NATSUR values not separated by a comma or slash.";

        /// <summary>
        /// Attr prints through its ToString and Value is quoted. For Attr NATSUR and Value 1 5 the
        /// text begins: The value of list attribute NATSUR, "1 5", is invalid. A null Value prints
        /// as nothing between the quotes.
        /// </summary>
        public override string XmlMessage => $@"The value of list attribute {Attr}, ""{Value}"", is invalid. Expected format: integers separated by a ',' or '/'.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, checks 26b and 1673a
S-57 Appendix A, ch. 2 § 2.1
S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 7.1";

        public override string Solution => @"Insert comma or slash for NATSUR value as required.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;

        /// <summary>
        /// Both properties are settable and start unset, so they must be filled before XmlMessage
        /// is read.
        /// </summary>
        public string Value { get; set; }

        public Attr Attr { get; set; }

    } // ListAttributeFormat
} // S57Lib.S57ObjectError
