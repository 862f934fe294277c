/*
 * Describes the topology finding where two DEPCNT features cross. It is grouped under
 * Feature_and_Geometry_Entries through its Group override.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.DEPCNT
{
    public class DepcntInteriorsIntersect : Error
    {
        /// <summary>
        /// No is "77", and XmlReference cites only this S-58 check.
        /// </summary>
        public override string No => "77";
        public override string Descripton => "For each DEPCNT feature object which CROSSES another DEPCNT feature object.";
        public override string Message => "DEPCNT objects cross.";
        public override string Solution => "Amend DEPCNT objects so they do not cross.";
        public override string XmlMessage => "DEPCNT features intersect.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Topology;
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
