/*
 * Reports a NAVLNE that shares an edge with a RECTRC when their ORIENT values are neither equal
 * nor reciprocal.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.NAVLNE
{
    public class NavlneCoincidentRectrcOrient : Error
    {
        public override string No => "1787";

        /// <summary>
        /// Reciprocal bearings differ by 180 degrees. ORIENT 45 paired with 225 passes, and so does
        /// 45 with 45. ORIENT 45 paired with 90 is reported.
        /// </summary>
        public override string Descripton =>
            "For each NAVLNE feature object which is " +
            "COINCIDENT with a RECTRC feature object AND " +
            "the values of ORIENT which are Not equal OR reciprocal.";

        public override string Message =>
            "ORIENT values for NAVLNE and RECTRC objects sharing an edge are not equal or reciprocal.";

        public override string XmlMessage =>
            "NAVLNE and RECTRC are coincident, but the values of ORIENT are not equal.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1787";
        public override string Solution => "Ensure values of ORIENT for NAVLNE and RECTRC agree or are reciprocal.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
