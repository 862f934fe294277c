/// <summary>
/// 572 NINFOM exists without corresponding INFORM.
/// </summary>
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>NINFOM exists without corresponding INFORM.</summary>
    public class NinfomNoInform : Error
    {
        public override string No => @"572";

        /// <summary>
        /// Matches only when NINFOM is Known. INFORM counts as missing both when it is Unknown and
        /// when it is not present at all.
        /// </summary>
        public override string Descripton => @"For each feature object where NINFOM is Known AND INFORM is Unknown OR not Present.";

        public override string Message => @"NINFOM is populated without INFORM.";

        public override string XmlMessage => @"NINFOM is encoded without a corresponding value for INFORM.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 572
S-57 ENC Product Specification, Ed. 2.0, § 3.11.1";

        /// <summary>
        /// Only INFORM needs a value. NINFOM stays as encoded.
        /// </summary>
        public override string Solution => @"Populate INFORM.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;

        /// <summary>
        /// Overrides the inherited Group with Feature_and_Geometry_Entries, as checks 522, 573 and
        /// 574 also do.
        /// </summary>
        public override Group Group => Group.Feature_and_Geometry_Entries;

    } // NinfomNoInform
} // S57Lib.S57ObjectError
