/*
 * Error for check 1786, raised when an area feature with WATLEV 2 (always dry) is not covered by
 * an area LNDARE. The reference cites only the S-58 check, with no S-57 section, so the string has
 * no newline.
 */
namespace S57Lib.S57DocumentError
{
    public class WatlevAlwaysDryLndare : Errors.Error
    {
        public override string No => "1786";

        public override string Descripton => 
            "For each feature object of geometric primitive area where WATLEV is Equal to 2 (always dry) AND is not " +
            "COVERED_BY a LNDARE feature object of geometric primitive area.";

        public override string Message => "Area object with WATLEV = 2 not covered by a LNDARE object.";

        public override string XmlMessage => "Feature with WATLEV = 2 (always dry) is not covered by a LNDARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1786";

        public override string Solution => "Amend WATLEV value or ensure object is on land.";

        public override Errors.Cat Cat => Errors.Cat.W;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
