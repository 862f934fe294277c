using S57Lib.Errors;

namespace S57Lib.Object.FeatureError
{
    /*
    Collider: NoFeatureGeom	
    Prefix: 12

    a) S-58
    CHECK_ID: **FSPT_Topology-12**
    Parameters: RCNM: {rcnm}, RCID: {rcid}
    Severity: *CATCOX I* - Critical.
    Description: *For each feature object (excluding C_AGGR and C_ASSO collection objects) which does not reference a spatial record.* 
    XML message: * Feature has no geometry.*
    Solution: *Remove the feature object or reference the feature object to a spatial record of allowable geometric primitive.*
    Rule number: *S-58, Ed. 6.1.0, check 12*
    S-57, Ed. 3.1, Part 3 *§ 4.7*

    b) S-65
    E-D: 
        - Table 5.7, Clause 6.3.1.1, Section 6.3.1. Table A-49, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.
        - Table 5.27, Clause 6.4.1.1, Section 6.4.1. Table A-49, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.
        - Table 5.39, Clause 6.5.1.1, Section 6.5.1. Table A-49, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.
        - Table 5.53, Clause 6.6.1.1, Section 6.6.1. Table A-49, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.
        - Table 5.66, Clause 6.7.1.1, Section 6.7.1. Table A-49, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.
        - Table 5.71, Clause 6.7.4.1, Section 6.7.4. Table A-49, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.
        - Table 5.77, Clause 6.8.1.1, Section 6.8.1. Table A-49, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.
    */
    public class NoFeatureGeom : Errors.Error
    {
        /// <summary>
        /// Carries no data. The record identity comes from the base class.
        /// </summary>
        public NoFeatureGeom() : base()
        {

        }

        /// <summary>
        /// No and XmlReference are sealed, so a subclass can reword the messages but keeps check 12
        /// and its reference.
        /// </summary>
        public sealed override string No => "12";

        /// <summary>
        /// Collection objects C_AGGR and C_ASSO are outside this rule, so the caller must skip them
        /// before raising it.
        /// </summary>
        public override string Descripton => "For each feature object (excluding C_AGGR and C_ASSO collection objects) which does not reference a spatial record.";

        public override string Message => "Feature object without geometry.";

        /// <summary>
        /// The text is fixed and carries no RCNM or RCID, unlike the attribute checks.
        /// </summary>
        public override string XmlMessage => "Feature has no geometry.";

        public sealed override string XmlReference => "S-58, Ed. 6.1.0, check 12\nS-57, Ed. 3.1, Part 3 § 4.7";

        public override string Solution => "Remove the feature object or reference the feature object to a spatial record of allowable geometric primitive.";

        public override Errors.Cat Cat => Errors.Cat.C;

        /// <summary>
        /// DataModel category, because a missing reference is a record content fault rather than a
        /// geometry fault.
        /// </summary>
        public override Errors.Category Category => Errors.Category.DataModel;
    }
}
