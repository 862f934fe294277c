/// <summary>
/// 573 NPLDST attribute relevant, PILDST attribute not populated.
/// </summary>
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>NPLDST exists without corresponding PILDST.</summary>
    public class NpldstNoPildst : Error
    {
        public override string No => @"573";

        /// <summary>
        /// Matches only when NPLDST is Known. PILDST counts as missing whether it is Unknown or
        /// absent.
        /// </summary>
        public override string Descripton => @"For each feature object where NPLDST is Known AND PILDST is Unknown OR not Present.";

        public override string Message => @"NPLDST is populated without PILDST.";

        public override string XmlMessage => @"NPLDST is encoded without a corresponding value for PILDST.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 573
S-57 ENC Product Specification, Ed. 2.0, § 3.11.1";

        /// <summary>
        /// The remedy fills PILDST. NPLDST itself is left as encoded.
        /// </summary>
        public override string Solution => @"Populate PILDST.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;

        /// <summary>
        /// Overrides Group with Feature_and_Geometry_Entries, as the NINFOM, NOBJNM and NTXTDS
        /// checks do.
        /// </summary>
        public override Group Group => Group.Feature_and_Geometry_Entries;

    } // NpldstNoPildst
} // S57Lib.S57ObjectError
