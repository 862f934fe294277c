using S57Lib.Errors;

namespace S57Lib.Object.FeatureError.AreaError
{
    /*
    Collider: ExteriorBndRefAfterInt
    Prefix: 18c

    a) S-58
    CHECK_ID: **FSPT_Topology-18c**
    Parameters: RCNM: {rcnm}, RCID: {rcid}
    Severity: *CATCOX I* - Critical.
    Description: *For each feature object of geometric primitive area with one or more interior boundaries where any interior boundary does not have USAG set to 2 (interior boundary).* 
    XML message: * Interior boundary has invalid USAG value * 
    Solution: *Amend edge to USAG = 2 (interior boundary).* 
    Rule number: *S-58, Ed. 6.1.0, checks 18a, 18b and 18c* 
    S-57, Ed. 3.1, Part 3 *§ 4.7.3.2 and 4.7.3.3*

    b) S-65
    E-GM94: Table 5.7, Clause 6.3.1.1, Section 6.3.1. Table A-36, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.
    E-GM95: Table 5.21, Clause 6.4.1.1, Section 6.4.1. Table A-36, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.
    E-GM96: Table 5.34, Clause 6.5.1.1, Section 6.5.1. Table A-36, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.
    */
    internal class ExteriorBndRefAfterInt : Errors.Error
    {
        /// <summary>
        /// Check 18c, raised when an exterior boundary appears after an interior one within the
        /// FSPT order.
        /// </summary>
        public override string No => "18c";

        public override string Descripton => "For each feature object of geometric primitive area with one or more interior boundaries where any interior boundary does not have USAG set to 2 (interior boundary).";

        public override string Message => "Interior boundary has invalid USAG value.";

        /// <summary>
        /// The XML text describes the ordering, while Message talks about the interior USAG value.
        /// Both refer to the same check.
        /// </summary>
        public override string XmlMessage => string.Format("RCNM: {0}, RCID: {1}. Subfield FSPT/USAG: exterior boundary is referenced after interior.", (int)FRID.RCNM, FRID.RCID);

        /// <summary>
        /// Also cites 18a and 18b, because the boundary ordering checks are related.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 18a, 18b and 18c\nS-57, Ed. 3.1, Part 3 § 4.7.3.2 and 4.7.3.3";

        public override string Solution => "Amend edge to USAG = 2 (interior boundary).";

        public override Errors.Cat Cat => Errors.Cat.C;

        /// <summary>
        /// Topology category, because the fault is in the boundary order.
        /// </summary>
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
