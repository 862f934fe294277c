/*
 * Describes the finding where a COALNE coincides with a salt-pan LNDRGN (CATLND 15) but lacks
 * CATCOA 2 (flat coast). All members are constant overrides of Error, so one instance can stand
 * for any number of occurrences.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.COALNE
{
    public class CoalneCoincidentLndrgn : Error
    {
        public override string No => "1604";
        public override string Descripton => "For each COALNE feature object which is COINCIDENT with a LNDRGN feature object where CATLND is Equal to 15 (salt pan) AND CATCOA for the COALNE feature object is Not equal to 2 (flat coast).";
        /// <summary>
        /// Message and XmlMessage describe the same finding in different words; XmlMessage names
        /// the boundary relation explicitly.
        /// </summary>
        public override string Message => "COALNE object adjacent to LNDRGN object with CATLND = 15 does not have CATCOA = 2.";
        public override string XmlMessage => "COALNE with CATCOA not equal to 2 (flat coast) is coincident with the boundary of a LNDRGN with CATLND = 15 (salt pan)";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.9";
        public override string Solution => "Populate CATCOA = 2 (flat coast) for the COALNE object.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
    }
}
