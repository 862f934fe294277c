/*
 * Reports an area SLCONS with WATLEV 3, 4 or 5 that DEPARE and UNSARE areas do not cover. Unlike
 * check 1568, LNDARE does not count here, so such a SLCONS lying only on LNDARE is reported.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.SLCONS
{
    public class SlconsAreaNotCoveredByBathy : Error
    {
        public override string No => "1569";

        public override string Descripton =>
            "For each SLCONS feature object of geometric primitive area where " +
            "WATLEV is Equal to 3 (always under water/submerged) " +
            "OR 4 (covers and uncovers) " +
            "OR 5 (awash) AND which is not COVERED a DEPARE and/or UNSARE " +
            "feature object of geometric primitive area.";

        /// <summary>
        /// Message and Solution repeat those of SlconsAreaNotCovered. Only No, Descripton,
        /// XmlMessage and the check number in the reference differ.
        /// </summary>
        public override string Message => "Area SLCONS object not covered by an appropriate Group 1 object.";

        public override string XmlMessage =>
            "SLCONS area with WATLEV = 3, 4 or 5 is not covered by a DEPARE or UNSARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1569\n" +
                                               "S-57 Use of the Object Catalogue for ENC," +
                                               " Ed. 4.2.0, § 4.5.2";

        public override string Solution => "Amend appropriate Group 1 object to cover SLCONS object.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
