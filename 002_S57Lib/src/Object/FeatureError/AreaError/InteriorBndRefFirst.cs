using S57Lib.Errors;

namespace S57Lib.Object.FeatureError.AreaError
{
    /*
    Collider: InteriorBndRefFirst	
    Prefix: 18b

    a) S-58
    CHECK_ID: **FSPT_Topology-18b**
    Parameters: RCNM: {rcnm}, RCID: {rcid}
    Severity: *CATCOX I* - Critical.
    Description: *For each feature object of geometric primitive area where the exterior boundary is not referenced first.* 
    XML message: * Exterior boundary is not referenced first.*
    Solution: *Amend geometry so that the exterior boundary is referenced first. Use the Order Edges command within Workbench*
    Rule number: *S-58, Ed. 6.1.0, checks 18a and 18b* 
    S-57, Ed. 3.1, Part 3 *§ 4.7.3.2 and 4.7.3.3*
    */
    public class InteriorBndRefFirst : Errors.Error
    {
        /// <summary>
        /// Check 18b, raised when the first referenced boundary has interior USAG.
        /// </summary>
        public override string No => "18b";

        public override string Descripton => "For each feature object of geometric primitive area where the exterior boundary is not referenced first.";

        public override string Message => "Area object with exterior boundary which is not referenced first.";

        /// <summary>
        /// Identifies the record by numeric RCNM and RCID from the base FRID.
        /// </summary>
        public override string XmlMessage => string.Format("RCNM: {0}, RCID: {1}. Subfield FSPT/USAG: interior boundary is referenced before exterior.", (int)FRID.RCNM, FRID.RCID);

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 18a and 18b\nS-57, Ed. 3.1, Part 3 § 4.7.3.2 and 4.7.3.3";

        /// <summary>
        /// Reordering the FSPT fields so the exterior comes first resolves this error.
        /// </summary>
        public override string Solution => "Amend geometry so that the exterior boundary is referenced first.";

        public override Errors.Cat Cat => Errors.Cat.C;

        public override Errors.Category Category => Errors.Category.Topology;
    }
}
