/*
 * Internal counterpart of CoincidentLineFeatures1 for the twelve classes that check 45a excludes.
 * For these classes, coincident lines are reported only when their attribute values also match.
 * For example, two coincident CBLSUB lines with differing attributes are not reported.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.Lines
{
    internal class CoincidentLineFeatures2 : Error
    {
        public override string No => "45b";

        public override string Descripton =>
            "For each BERTHS, CBLOHD, CBLSUB, CONVYR, DWRTCL, FERYRT, MARCUL, MORFAC, NAVLNE, PIPSOL, RCRTCL, " +
            "or RECTRC feature object of geometric primitive line " +
            "which is COINCIDENT with another feature object of the same class and geometric primitive and the same attribute values.";

        public override string Message => "Coincident line objects of the same class and attribute values.";

        public override string XmlMessage =>
            "Line features of the same feature class and having the same attributes share one or more common edges";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 45b";
        /// <summary>
        /// Both 45a and 45b give the same Solution, Cat and Category.
        /// </summary>
        public override string Solution => "Remove coincident object.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
    }
}
