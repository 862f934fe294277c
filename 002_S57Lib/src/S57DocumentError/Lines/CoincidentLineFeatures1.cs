/*
 * Reports same-class line features that share edges, for every class except the twelve listed in
 * the description. Those twelve are exactly the classes that CoincidentLineFeatures2 (check 45b)
 * describes.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.Lines
{
    public class CoincidentLineFeatures1 : Error
    {
        /// <summary>
        /// Check 45a here and 45b in CoincidentLineFeatures2 split the line classes between them,
        /// so their descriptions together cover every class.
        /// </summary>
        public override string No => "45a";

        public override string Descripton =>
            "For each feature object (excluding BERTHS, CBLOHD, CBLSUB, CONVYR, DWRTCL, FERYRT, MARCUL, MORFAC, NAVLNE, PIPSOL, RCRTCL and RECTRC) " +
            "of geometric primitive line which is " +
            "COINCIDENT with another feature object of the same class and geometric primitive.";

        public override string Message => "Coincident linear objects of the same class.";

        public override string XmlMessage => "Line features of the same feature class share one or more common edges";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 45a";

        public override string Solution => "Remove coincident object.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
    }
}
