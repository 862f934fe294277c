/*
 * Describes check 1670, on area WRECKS and OBSTRN whose EXPSOU, QUASOU, SOUACC, VALSOU and WATLEV
 * differ from the shallowest point feature inside the area. A subclass keeps every text except
 * XmlMessage, and the using brings in the Attr type held by the Attr property.
 */
using S57Lib.S57Attribute;

namespace S57Lib.S57DocumentError
{
    public class WatlevDeeperThanCoveredPoint : Errors.Error
    {
        /// <summary>
        /// No and XmlReference are sealed, so WrecksObstrnShallowestPoint and any further subclass
        /// report check 1670 with the same references.
        /// </summary>
        public override sealed string No => "1670";

        public override string Descripton =>
            "For each WRECKS or OBSTRN feature object of geometric primitive area where the values of EXPSOU, QUASOU, " +
            "SOUACC, VALSOU and WATLEV are Not equal to the values of the shallowest MARCUL, OBSTRN, UWTROC or WRECKS " +
            "feature object of geometric primitive point within the area.";

        public override string Message =>
            "Attributes of area WRECKS or OBSTRN object do not reflect the attributes of the shallowest point object " +
            "within the area.";

        public override string XmlMessage => "Features contained within this area have a shallower value for WATLEV.";

        public override sealed string XmlReference =>
            "S-58, Ed. 6.1.0, check 1670\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.3.2";

        public override string Solution =>
            "Ensure area WRECKS or OBSTRN object attribute values reflect the values of the shallowest point object.";

        public override Errors.Cat Cat => Errors.Cat.W;
        public override Errors.Category Category => Errors.Category.Bathymetry;
        public Attr Attr { get; set; }
    }

    /// <summary>
    /// An instance returns the base Message, Solution and Cat W but its own XmlMessage, which names
    /// every compared attribute instead of WATLEV alone.
    /// </summary>
    public class WrecksObstrnShallowestPoint : WatlevDeeperThanCoveredPoint
    {
        public override string XmlMessage =>
            "Attribute values are not consistent with the shallowest covered OBSTRN, WRECKS or UWTROC point.";
    }
}
