/*
 * Reports a RESARE that overlaps, contains or lies within a LNDARE. No is the text ckt1 rather
 * than an S-58 number, and XmlReference cites the CKT list.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.RESARE
{
    public class ResareOverlapsLndare : Error
    {
        public override string No => "ckt1";

        /// <summary>
        /// Together the three predicates cover partial overlap and full nesting in either
        /// direction.
        /// </summary>
        public override string Descripton =>
            "For each RESARE feature object which " +
            "OVERLAPS, CONTAINS OR is WITHIN a LNDARE feature object.";

        public override string Message => "RESARE object overlaps a LNDARE object.";
        public override string XmlMessage => "RESARE overlaps a LNDARE.";
        public override string XmlReference => "S-58, CKT, check ckt1";
        public override string Solution => "Amend RESARE and LNDARE objects to remove overlap.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
