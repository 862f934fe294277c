/*
 * Describes the report for a LIGHTS object that has a known ORIENT and is aggregated with a RECTRC
 * or NAVLNE in a C_AGGR collection. Every member returns a fixed string or enum value, so all
 * instances read the same.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.LIGHTS
{
    public class LightsOrientRectrcNavlne : Error
    {
        public override string No => "1790b";

        public override string Descripton =>
            "For each LIGHTS feature object " +
            "where ORIENT is Known AND " +
            "it is aggregated to a RECTRC or NAVLNE feature object in a C_AGGR collection object.";

        public override string Message =>
            "LIGHTS object where ORIENT is populated and is aggregated with a NAVLNE or RECTRC object within a C_AGGR collection object.";

        public override string XmlMessage => "LIGHTS feature has a value for ORIENT and is aggregated to either a RECTRC or NAVLNE.";

        /// <summary>
        /// Joins two references with a newline: first the S-58 check, whose number matches No, then
        /// the catalogue sections.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1790b\n" +
                                               "S-57 Use of the Object Catalogue for ENC," +
                                               " Ed. 4.2.0, § 12.8.6.5 and 12.8.6.6";

        /// <summary>
        /// The fix clears ORIENT rather than breaking up the aggregation.
        /// </summary>
        public override string Solution => "Set ORIENT to Unknown for LIGHTS object.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Attribute;
    }
}
