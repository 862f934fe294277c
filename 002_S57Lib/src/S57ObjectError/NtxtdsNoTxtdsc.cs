/// <summary>
/// 574 NTXTDS attribute relevant, TXTDSC attribute not populated.
/// </summary>
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>NTXTDS exists without corresponding TXTDSC.</summary>
    public class NtxtdsNoTxtdsc : Error
    {
        public override string No => @"574";

        /// <summary>
        /// Matches only when NTXTDS is Known. TXTDSC counts as missing whether it is Unknown or not
        /// present.
        /// </summary>
        public override string Descripton => @"For each feature object where NTXTDS is Known AND TXTDSC is Unknown OR not Present.";

        public override string Message => @"NTXTDS is populated without TXTDSC. ";

        public override string XmlMessage => @"NTXTDS is encoded without a corresponding value for TXTDSC.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 574
S-57 ENC Product Specification, Ed. 2.0, § 3.11.1";

        /// <summary>
        /// Setting TXTDSC alone is not the whole remedy: the text file it names must also be
        /// included.
        /// </summary>
        public override string Solution => @"Populate TXTDSC and include relevant text file.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;

        /// <summary>
        /// Overrides Group with Feature_and_Geometry_Entries, as the other national-attribute
        /// pairing checks here do.
        /// </summary>
        public override Group Group => Group.Feature_and_Geometry_Entries;

    } // NtxtdsNoTxtdsc
} // S57Lib.S57ObjectError
