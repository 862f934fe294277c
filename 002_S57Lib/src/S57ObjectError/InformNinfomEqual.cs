/// <summary>
/// 521b Equal Values for INFORM and NINFOM.
/// </summary>
using S57Lib.Errors;
using S57Lib.S57Attribute;

namespace S57Lib.S57ObjectError
{
    /// <summary>Equal Values for INFORM and NINFOM.</summary>
    public class InformNinfomEqual : Error
    {
        /// <summary>
        /// The check number is a string, so a letter suffix such as the b here stays part of it.
        /// </summary>
        public override string No => "521b";

        public override string Descripton => @"For each feature object where INFORM and NINFOM are Known AND are Equal.";

        public override string Message => @"Values for INFORM and NINFOM are identical.";

        public override string XmlMessage => @"INFORM and NINFOM are the equal.";

        /// <summary>
        /// This is a verbatim string literal, so its line break is part of the value and each
        /// reference prints on its own line.
        /// </summary>
        public override string XmlReference => @"S-58, Ed. 6.1.0, check 521b
S-57 ENC Product Specification, Ed. 2.0, § 3.11.1";

        public override string Solution => @"Ensure that national language attributes are populated with the correct values.";

        /// <summary>
        /// Cat is fixed at W for this check, and every instance shares that value.
        /// </summary>
        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;

    } // InformNinfomEqual
} // S57Lib.S57ObjectError
