/*
 * Describes the topology finding where an area DYKCON is not within an area LNDARE. The class is
 * internal, so only this library creates it, and all its members are constants.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.DYKCON
{
    class DykconNotCoveredByLndare : Error
    {
        /// <summary>
        /// No is "1619", and XmlReference interpolates it together with the catalogue section
        /// reference.
        /// </summary>
        public override string No => "1619";
        public override string Descripton => "For each DYKCON feature object of geometric primitive area which is not WITHIN a LNDARE feature object of geometric primitive area.";
        public override string Message => "DYKCON area object not covered by LNDARE object.";
        public override string XmlMessage => "DYKCON is not covered by a LNDARE.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.8.7";
        public override string Solution => "Ensure DYKCON object is covered by a LNDARE object.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
