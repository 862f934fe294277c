/*
 * Reports an area PYLONS whose WATLEV is 1, 2 or 6 and which no LNDARE area covers. It mirrors
 * MorfacWatlevLndare, with the same WATLEV set, Cat and Category.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.PYLONS
{
    public class PylonsNotCoveredByLndare : Error
    {
        public override string No => "1637";

        /// <summary>
        /// Point or line PYLONS fall outside this rule, and so do area PYLONS with other WATLEV
        /// values such as 3.
        /// </summary>
        public override string Descripton =>
            "For each PYLONS feature object of geometric primitive area where " +
            "WATLEV is Equal to 1 (partly submerged at high water) OR 2 (always dry) " +
            "OR 6 (subject to inundation or flooding) " +
            "which is not COVERED_BY a LNDARE feature object of geometric primitive area.";

        public override string Message => "Area PYLONS object with WATLEV = 1, 2 or 6 not covered by a LNDARE object.";

        /// <summary>
        /// Unlike Message, XmlMessage spells out the meaning of each WATLEV value, so the exported
        /// report can be read without a code table.
        /// </summary>
        public override string XmlMessage =>
            "PYLONS with WATLEV equal to 1 (partly submerged at high water), 2 (always dry) " +
            "or 6 (subject to inundation or flooding) is not covered by a LNDARE area.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1637\n" +
                                               "S-57 Use of the Object Catalogue for ENC," +
                                               " Ed. 4.2.0, § 4.8.18";

        public override string Solution => "Ensure area PYLONS object is covered by a LNDARE object.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
