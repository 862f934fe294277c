/*
 * Reports an area MORFAC whose WATLEV is 1, 2 or 6 but which no LNDARE area covers. The same three
 * WATLEV values appear in LndareNotCoincident and PylonsNotCoveredByLndare.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.MORFAC
{
    public class MorfacWatlevLndare : Error
    {
        public override string No => "1584";

        /// <summary>
        /// A MORFAC that is not an area, or whose WATLEV is any other value such as 3, falls
        /// outside this rule.
        /// </summary>
        public override string Descripton =>
            "For each MORFAC feature object of geometric primitive area where " +
            "WATLEV is Equal to 1 (partly submerged at high water) OR 2 (always dry) OR 6 " +
            "(subject to inundation or flooding) " +
            "which is not COVERED_BY a LNDARE feature object of geometric primitive area.";

        public override string Message => "Area MORFAC object with WATLEV = 1, 2 or 6 not covered by a LNDARE object.";

        public override string XmlMessage => "MORFAC with WATLEV = 1, 2 or 6 is not covered by a LNDARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1584\n" +
                                               "S-57 Use of the Object Catalogue for ENC," +
                                               " Ed. 4.2.0, § 4.6.7.1";

        /// <summary>
        /// The Solution does not say which of the two objects to change.
        /// </summary>
        public override string Solution => "Amend MORFAC object or LNDARE object as required.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
