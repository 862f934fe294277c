/*
 * Describes the topology finding where an area DAMCON is not covered by an area LNDARE. Every
 * member is a fixed string or enum value, so the class carries no per-occurrence data.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.DAMCON
{
    public class DamconNotCoveredByLndare : Error
    {
        public override string No => "1617";
        public override string Descripton => "For each DAMCON feature object of geometric primitive area which is not COVERED_BY a LNDARE feature object of geometric primitive area.";
        public override string Message => "DAMCON not covered by LNDARE.";
        public override string XmlMessage => "DAMCON is not covered by a LNDARE.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.8.5";
        public override string Solution => "Ensure DAMCON object is covered by a LNDARE object.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Topology;
    }
}
