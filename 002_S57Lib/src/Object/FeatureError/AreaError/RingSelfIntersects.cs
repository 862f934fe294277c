using S57Lib.Errors;

namespace S57Lib.Object.FeatureError.AreaError
{
    /*
    Collider: RingSelfIntersects	
    Prefix: 78

    a) S-58
    CHECK_ID: **FSPT_Topology-78**
    Parameters: RCNM: {rcnm}, RCID: {rcid}
    Severity: *CATCOX I* - Critical.
    Description: *For each feature object of geometric primitive area where its boundary crosses itself.* 
    XML message: * Ring self-intersects.*
    Solution: *Amend boundary to remove part which crosses itself.* 
    Rule number: *S-58, Ed. 6.1.0, check 78* 
    */
    public class RingSelfIntersects : Errors.Error
    {
        /// <summary>
        /// Check 78, raised when an area boundary crosses itself.
        /// </summary>
        public override string No => "78";

        public override string Descripton => "For each feature object of geometric primitive area where its boundary crosses itself.";

        public override string Message => "Boundary of an area object crosses itself.";

        public override string XmlMessage => "Ring self-intersects.";

        /// <summary>
        /// Only the S-58 check is cited; no S-57 section is given.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 78";

        public override string Solution => "Amend boundary to remove part which crosses itself.";

        public override Errors.Cat Cat => Errors.Cat.C;

        /// <summary>
        /// Topology category. No extra data is stored, and the XML text is fixed.
        /// </summary>
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
