/*
 * Describes check 53b, a SLOTOP that is not within a LNDARE area, through constant overrides of
 * the Error text and classification properties.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SLOTOP
{
    public class SlotopNoLndare : Error
    {
        public override string No => "53b";
        public override string Descripton => "For each SLOTOP feature object which is not WITHIN a LNDARE feature object of geometric primitive area.";
        public override string Message => "SLOTOP not within LNDARE.";
        public override string XmlMessage => "SLOTOP is not covered by a LNDARE area.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 53b\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.4, 4.7.5 and 4.8.4";
        public override string Solution => "Amend LNDARE or SLOTOP accordingly.";
        public override Cat Cat => Cat.E;
        /// <summary>
        /// Group is not overridden here, so the value defined by Error applies.
        /// </summary>
        public override Category Category => Category.Topology;
    }
}
