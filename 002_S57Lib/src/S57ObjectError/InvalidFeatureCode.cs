/// <summary>
/// 545 Invalid object class code.
/// </summary>
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>Invalid object class code.</summary>
    public class InvalidFeatureCode : Error
    {
        public override string No => @"545";

        public override string Descripton => @"For each feature object which does not have a valid feature object class label/code as defined by the Object Catalogue and S-57 Supplement No.3.";

        public override string Message => @"Object has invalid object class code.";
        /// <summary>
        /// The message is interpolated on each read, so the class name comes from whatever
        /// S57Object holds when XmlMessage is read, not when the error was created.
        /// </summary>
        public override string XmlMessage => $@"Feature code {S57Object.ClassName()} is not valid for the ENC Product Specification.";

        /// <summary>
        /// This is a verbatim literal, so its line breaks split the three references onto separate
        /// lines.
        /// </summary>
        public override string XmlReference => @"S-58, Ed. 6.1.0, check 545
S-57 ENC Product Specification, Ed. 2.0, § 3.2
S-57 Supplement No. 3, ch. 2";

        public override string Solution => @"Amend object class code.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;

        /// <summary>
        /// Overrides MaxVldNum with 200, the same value InvalidAttrLabel and MandAttrVal use.
        /// </summary>
        public override int MaxVldNum => 200;

    } // InvalidFeatureCode
} // S57Lib.S57ObjectError
