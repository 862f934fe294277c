using S57Lib.Errors;

namespace S57Lib.Object.FeatureError.AreaError
{
    /*
    Collider: RingNotClosed	
    Prefix: 15

    a) S-58

    CHECK_ID: **FSPT_Topology-15**
    Parameters: RCNM: {rcnm}, RCID: {rcid}
    Severity: *CATCOX I* - Critical.
    Description: *For each feature object of geometric primitive area where the exterior boundary or an interior boundary is not closed.* 
    XML message: * Ring is not closed. The start node is not equal to the end node.*
    Solution: *Amend edges bounding the area to meet at a common connected node.* 
    Rule number: *S-58, Ed. 6.1.0, check 15* 
    S-57, Ed. 3.1, Part 3 *§ 4.7.3.1*
    */
    public class RingNotClosed : Errors.Error
    {
        /// <summary>
        /// Check 15 applies to the exterior ring and to each interior ring alike.
        /// </summary>
        public override string No => "15";

        public override string Descripton => "For each feature object of geometric primitive area where the exterior boundary or an interior boundary is not closed.";

        /// <summary>
        /// Closed means the last edge ends at the node where the first edge starts.
        /// </summary>
        public override string Message => "First and last edge of an area boundary do not meet at a common connected node.";

        /// <summary>
        /// Fixed text with no record identity.
        /// </summary>
        public override string XmlMessage => "Ring is not closed. The start node is not equal to the end node.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 15\nS-57, Ed. 3.1, Part 3 § 4.7.3.1";

        public override string Solution => "Amend edges bounding the area to meet at a common connected node.";

        public override Errors.Cat Cat => Errors.Cat.C;

        /// <summary>
        /// Topology category. No extra data is stored.
        /// </summary>
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
