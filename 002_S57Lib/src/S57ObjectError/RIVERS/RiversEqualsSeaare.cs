/*
 * Constant texts for check 1597, raised when a RIVERS feature has exactly the same geometry as a
 * SEAARE.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.RIVERS
{
    public class RiversEqualsSeaare : Error
    {
        public override string No => "1597";

        public override string Descripton => "For each RIVERS feature object which EQUALS a SEAARE feature object.";

        public override string Message => "RIVERS object equals a SEAARE object.";

        public override string XmlMessage => "RIVERS geometry equals SEAARE geometry.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1597" +
                                   "\n" +
                                   "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.6";

        public override string Solution => "Amend SEAARE object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Topology;

        /// <summary>
        /// Places this report with the feature and geometry entries; classes that don't override
        /// Group keep the base class's group.
        /// </summary>
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
