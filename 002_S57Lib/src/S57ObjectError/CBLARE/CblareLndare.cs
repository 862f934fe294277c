/*
 * Defines check 1500a, raised when a cable area lies within or overlaps a land area. Group places
 * it with feature and geometry entries.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.CBLARE
{
    public class CblareLndare : S57Lib.Errors.Error
    {
        public override string No => "1500a";

        /// <summary>
        /// Only a LNDARE with the area primitive counts, so land encoded as points or lines never
        /// triggers this check.
        /// </summary>
        public override string Descripton => "For each CBLARE feature object which is WITHIN OR OVERLAPS a LNDARE feature object of geometric primitive area.";

        public override string Message => "CBLARE object overlaps a LNDARE object.";

        public override string XmlMessage => "CBLARE overlaps a LNDARE.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1500a";
        public override string Solution => "Amend objects to remove overlap.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
