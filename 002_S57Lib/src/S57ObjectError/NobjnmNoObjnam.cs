/// <summary>
/// 522 NOBJNM exists without corresponding OBJNAM.
/// </summary>
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>NOBJNM exists without corresponding OBJNAM.</summary>
    public class NobjnmNoObjnam : Error
    {
        public override string No => @"522";

        /// <summary>
        /// Matches only when NOBJNM is Known. OBJNAM counts as missing when it is Unknown and also
        /// when the attribute is absent.
        /// </summary>
        public override string Descripton => @"For each feature object where NOBJNM is Known AND OBJNAM is Unknown OR not Present.";

        public override string Message => @"NOBJNM is populated without OBJNAM.";

        public override string XmlMessage => @"NOBJNM is encoded without a corresponding value for OBJNAM.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 522
S-57 ENC Product Specification, Ed. 2.0, § 3.11.1";

        /// <summary>
        /// The remedy adds OBJNAM and leaves the national-language NOBJNM in place.
        /// </summary>
        public override string Solution => @"Populate OBJNAM.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;

        /// <summary>
        /// Overrides Group with Feature_and_Geometry_Entries, matching the other national-attribute
        /// pairing checks in this set.
        /// </summary>
        public override Group Group => Group.Feature_and_Geometry_Entries;

    } // NobjnmNoObjnam
} // S57Lib.S57ObjectError
