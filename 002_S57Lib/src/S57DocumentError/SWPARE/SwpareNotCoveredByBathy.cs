/*
 * Supplies the fixed report texts and classification for check 1651 on SWPARE areas by overriding
 * members of Errors.Error. It keeps no state and tests no geometry, so whatever runs the check
 * only reads these properties.
 */
namespace S57Lib.S57DocumentError.SWPARE
{
    public class SwpareNotCoveredByBathy : Errors.Error
    {
        public override string No => "1651";

        public override string Descripton => 
            "For each SWPARE feature object which OVERLAPS, CONTAINS OR is WITHIN a LNDARE, UNSARE, FLODOC, HULKES or " +
            "PONTON feature object of geometric primitive area.";

        public override string Message => "SWPARE object not covered by DRGARE or DEPARE objects.";

        public override string XmlMessage => "SWPARE is not covered by a DEPARE or DRGARE.";

        /// <summary>
        /// The newline puts each of the two cited documents on its own line of the reference text.
        /// </summary>
        public override string XmlReference =>
            "S-58, Ed. 6.1.0, check 1651\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.6";

        public override string Solution => "Amend limits of SWPARE object or edit Group 1 objects.";

        public override Errors.Cat Cat => Errors.Cat.C;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
