/*
 * Reports an M_QUAL meta object that has a known DRVAL1 and is not covered by a SWPARE. Both
 * conditions must hold, so an M_QUAL inside a SWPARE is not reported, nor is one whose DRVAL1 is
 * unknown.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.M_QUAL
{
    public class SwpareQualityOfBathyData : Error
    {
        public override string No => "1524";

        public override string Descripton =>
            "For each M_QUAL meta object which is not COVERED_BY a SWPARE feature object " +
            "AND where DRVAL1 is Known.";

        public override string Message =>
            "M_QUAL object which is not covered by a SWPARE object contains DRVAL1.";

        public override string XmlMessage => "M_QUAL has a value for DRVAL1 and is not covered by a SWPARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1524\n" +
                                               "S-57 Use of the Object Catalogue for ENC," +
                                               " Ed. 4.2.0, § 2.2.3.1 and 5.6";

        /// <summary>
        /// The fix removes DRVAL1 rather than adding a covering SWPARE.
        /// </summary>
        public override string Solution => "Remove DRVAL1 from M_QUAL object.";

        public override Cat Cat => Cat.W;
        /// <summary>
        /// Filed under Metadata, which matches the meta object being checked.
        /// </summary>
        public override Category Category => Category.Metadata;
    }
}
