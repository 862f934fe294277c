/// <summary>
/// 512 Leading trailing zeros.
/// </summary>
using S57Lib.Errors;
using S57Lib.S57Attribute;

namespace S57Lib.S57ObjectError
{
    /// <summary>Leading trailing zeros.</summary>
    class NonsignificantZero : Error
    {
        /// <summary>
        /// The class has no access modifier, so it is internal to this assembly.
        /// </summary>
        public override string No => @"512";

        /// <summary>
        /// Applies only to Float and Integer attributes. Zeros before the first digit or after the
        /// last digit of a value trigger it.
        /// </summary>
        public override string Descripton => @"For each feature object with an attribute of type Float or Integer where the value contains zeroes before the first numerical digit or after the last numerical digit.";

        public override string Message => @"Values have been padded with nonsignificant zeroes.";

        /// <summary>
        /// Attr prints through its ToString and Value appears in quotes. Both are settable and must
        /// be filled before this is read. A null Value prints as nothing.
        /// </summary>
        public override string XmlMessage => $@"The value of attribute {Attr}, ""{Value}"", contains leading or trailing zeros.";

        public string Value { get; set; }

        public Attr Attr { get; set; }

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 512
S-57 ENC Product Specification, Ed. 2.0, § 3.5.4";

        public override string Solution => @"Remove nonsignificant zeroes.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.DataModel;

        public NonsignificantZero()
        {
            // Every instance gets the SpecialTitle AttrLeadingTrailingZero, assigned in the
            // constructor rather than through an override.
            SpecialTitle = "AttrLeadingTrailingZero";
        }

    } // NonsignificantZero
} // S57Lib.S57ObjectError
