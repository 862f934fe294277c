/*
 * Describes the report for a peer relationship (RIND 3) whose parent is not a C_ASSO or C_AGGR
 * collection. The constructor sets a special title, and every other member returns fixed text or
 * enum values.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly.
    /// </summary>
    class RindValueInvalid : Errors.Error
    {
        public RindValueInvalid()
        {
            SpecialTitle = "PeerNoCollection";
        }
        public override string No => "96";

        public override string Descripton => "For each relationship which does not reference a C_ASSO or C_AGGR collection object AND the RIND subfield of the FFPT field is set to 3 (peer).";

        public override string Message => "Invalid value of RIND.";

        public override string XmlMessage => "Parent of peer to peer relationship is not a C_ASSO or C_AGGR.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 96\nS-57, Ed. 3.1, Part 3 § 6.2\nS-57 ENC Product Specification, Ed. 2.0, § 3.9";

        public override string Solution => "Amend the relationship indicator to 2 (slave) or remove as appropriate.";

        public override Errors.Cat Cat => Errors.Cat.E;

        public override Errors.Category Category => Errors.Category.DataModel;
    }
}
