/*
 * Defines check 64, raised when an anchorage area other than CATACH 8 lies under or overlaps a
 * feature whose RESTRN includes 1, and supplies the text and classification a report needs.
 */
using S57Lib.Errors;


namespace S57Lib.S57DocumentError
{
    public class AnchoringProhibitedAchare : S57Lib.Errors.Error
    {
        public override string No => "64";

        public override string Descripton => "For each ACHARE feature object where CATACH is Not equal to 8 (small craft mooring area) which is COVERED_BY OR OVERLAPS another feature object where RESTRN includes the value 1 (anchoring prohibited).";

        /// <summary>
        /// The message embeds a CR-LF pair, so it renders on two lines wherever line breaks are
        /// honoured.
        /// </summary>
        public override string Message => "ACHARE object within an area with RESTRN = 1\r\n(anchoring prohibited).";

        public override string XmlMessage => "Feature with RESTRN = 1 (anchoring prohibited) overlaps an ACHARE with CATACH not equal to 8 (small craft mooring area)";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 64";

        public override string Solution => "Amend ACHARE object or object carrying RESTRN = 1 (anchoring prohibited).";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
    }
}
