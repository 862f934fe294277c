/// <summary>
/// 546 Invalid attribute label/code.
/// </summary>
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>Invalid attribute label/code.</summary>
    public class InvalidAttrLabel : Error
    {
        public override string No => @"546";

        public override string Descripton => @"For each attribute which does not have a valid attribute label/code as defined by the Object Catalogue and S-57 Supplements No.3.";

        public override string Message => @"Attribute has invalid attribute label/code.";
        /// <summary>
        /// The message is rebuilt on each read from the inherited FRID. RCNM is cast to int so its
        /// number prints instead of its name. ATTL shows 0 if the caller never set it.
        /// </summary>
        public override string XmlMessage => @"RCNM: " + ((int)FRID.RCNM) + ", RCID: " + FRID.RCID + ". Attribute label code (ATTL) " + ATTL + " is not valid.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, checks 33 and 546
S-57, Ed. 3.1, Part 3 § 8.3.3
S-57 ENC Product Specification, Ed. 2.0, § 3.2
S-57 Supplement No. 3, ch. 3";

        public override string Solution => @"Amend attribute label/code.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;

        public override Group Group => Group.Feature_and_Geometry_Entries;

        /// <summary>
        /// This is the code of the offending attribute, set by whoever raises the error. It starts
        /// at 0.
        /// </summary>
        public int ATTL { get; set; } = 0;

        /// <summary>
        /// Overrides MaxVldNum with the fixed value 200.
        /// </summary>
        public override int MaxVldNum => 200;

    } // InvalidAttrLabel
} // S57Lib.S57ObjectError
