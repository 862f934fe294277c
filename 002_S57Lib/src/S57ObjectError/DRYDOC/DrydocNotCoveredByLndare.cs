/*
 * Describes the topology finding where a DRYDOC is not covered by an area LNDARE. It holds no
 * state, and each member returns a fixed value.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.DRYDOC
{
    public class DrydocNotCoveredByLndare : Error
    {
        public override string No => "1573";
        public override string Descripton => "For each DRYDOC feature object which is not COVERED_BY a LNDARE feature object of geometric primitive area.";
        public override string Message => "DRYDOC object not covered by a LNDARE object.";
        public override string XmlMessage => "DRYDOC is not covered by a LNDARE.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.6.6.1";
        /// <summary>
        /// The solution allows amending either the LNDARE or the DRYDOC, because either change can
        /// restore coverage.
        /// </summary>
        public override string Solution => "Amend LNDARE object or DRYDOC object as required.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
