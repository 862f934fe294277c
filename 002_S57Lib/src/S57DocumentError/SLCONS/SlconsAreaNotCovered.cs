/*
 * Reports an area SLCONS that LNDARE, DEPARE and UNSARE areas, taken together, do not cover.
 * SlconsAreaNotCoveredByBathy (check 1569) narrows the cover to DEPARE and UNSARE when WATLEV is
 * 3, 4 or 5.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.SLCONS
{
    public class SlconsAreaNotCovered : Error
    {
        public override string No => "1568";

        /// <summary>
        /// Coverage is combined, so a SLCONS that lies partly on a LNDARE and partly on a DEPARE
        /// passes, even though neither covers it alone.
        /// </summary>
        public override string Descripton =>
            "For each SLCONS feature object of geometric primitive area " +
            "which is not COVERED_BY the combined coverage of " +
            "LNDARE, DEPARE or UNSARE feature objects of geometric primitive area.";

        public override string Message => "Area SLCONS object not covered by an appropriate Group 1 object.";
        public override string XmlMessage => "SLCONS area is not covered by a LNDARE, DEPARE or UNSARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1568\n" +
                                               "S-57 Use of the Object Catalogue for ENC," +
                                               " Ed. 4.2.0, § 4.5.2";

        public override string Solution => "Amend appropriate Group 1 object to cover SLCONS object.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
