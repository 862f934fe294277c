/*
 * Defines check 1609 for a canal whose geometry equals a sea area. The class has no access
 * modifier, so it is internal to this assembly.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.CANALS
{
    class CanalsEqualsSeaare : S57Lib.Errors.Error
    {
        public override string No => "1609";

        public override string Descripton => "For each CANALS feature object which EQUALS a SEAARE feature object.";

        public override string Message => "CANALS object equals SEAARE object.";

        public override string XmlMessage => "CANALS geometry equals SEAARE geometry.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1609" +
                                    "\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.8.1";

        public override string Solution => "Remove SEAARE object or amend objects to remove overlap.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;

        /// <summary>
        /// Overriding Group files this finding under feature and geometry entries instead of
        /// whatever the base supplies.
        /// </summary>
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
