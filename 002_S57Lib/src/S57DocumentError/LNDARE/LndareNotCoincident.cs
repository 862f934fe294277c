/*
 * Defines the report for a LNDARE area whose edges do not coincide with any allowed line, area or
 * WATLEV-qualified feature. The class is internal, so only this assembly can create it, and all of
 * its text is constant.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.LNDARE
{
    internal class LndareNotCoincident : Error
    {
        public override string No => "1565";

        /// <summary>
        /// The description gives three alternative sets, a, b and c. An edge passes if it coincides
        /// with a member of any one set. Set c counts only when WATLEV is 1, 2 or 6.
        /// </summary>
        public override string Descripton =>
            "For each edge of a LNDARE feature object of geometric primitive area " +
            "which is not COINCIDENT with one of  the following feature objects: " +
            "a) COALNE, SLCONS, GATCON or DAMCON of geometric primitive line. " +
            "OR b) M_COVR, GATCON, DAMCON, RIVERS, TUNNEL, DRYDOC, CANALS, " +
            "LAKARE, LOKBSN, DOCARE or LNDARE of geometric primitive area. " +
            "OR c) CAUSWY, SLCONS, MORFAC, WRECKS, OBSTRN or PYLONS where WATLEV is Equal to " +
            "1 (partly submerged at high water) OR " +
            "2 (always dry) OR " +
            "6 (subject to inundation or flooding).";

        public override string Message => "LNDARE object not enclosed by appropriate linear or area object.";

        public override string XmlMessage => "LNDARE edges do not coincide with appropriate line or area features.";

        /// <summary>
        /// The reference pairs check 1565, which matches No, with the catalogue section.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1565\n" +
                                               "S-57 Use of the Object Catalogue for ENC," +
                                               " Ed. 4.2.0, § 4.5";

        public override string Solution => "Ensure LNDARE is enclosed by an appropriate object.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
