/*
 * Constant texts for check 1500b, raised when an SBDARE lies within, crosses or overlaps an area
 * LNDARE.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SBDARE
{
    public class SbdareLndare : Error
    {
        public override string No => "1500b";

        public override string Descripton => "For each SBDARE feature object which is WITHIN, CROSSES OR OVERLAPS a " +
                                             "LNDARE feature object of geometric primitive area.";

        public override string Message => "SBDARE object is within or crosses a LNDARE object.";

        public override string XmlMessage => "SBDARE overlaps a LNDARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1500b";

        public override string Solution => "Amend objects to remove overlap.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
        /// <summary>
        /// Files this report with the feature and geometry entries, as RiversEqualsSeaare does.
        /// </summary>
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
