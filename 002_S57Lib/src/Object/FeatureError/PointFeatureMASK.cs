using S57Lib.Errors;
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    /*
    Collider: MASK	
    Prefix: 10c

    a) S-58
    CHECK_ID: **FSPT_Attribute-26a**
    Parameters: *MASK:{status:s57_att, attl:MASK, items:[255]**visibility of feature*}, RCNM: {rcnm}, RCID: {rcid}
    Severity: *CATCOX I* - Critical.
    Description: *For each feature object of geometric primitive point where MASK is Not equal to 255 (masking is not relevant). **Invalid FSPT/MASK attribute**.*
    XML message: *Invalid {RCNM}.FSPT/MASK attribute: {MASK}. Valid is masking is not relevant.*
    Solution: *Check and fill data into subfield FSPT/MASK of the file “{rcnm}.DAT”, set to 255 (masking is not relevant).*
    Rule number: *S-58, Ed. 6.1.0, checks 26a and 10c*
    S-57, Ed. 3.1, Part 3 *§ 4.7.1, 7.2.2.1 and 7.3*

    b) S-65
    E-GM30: Table 3.16, Clause 2.3.3.2, Section 2.3.3. Table A-12, Appendix A, Part 3 of S-57 Edition 3.1, with Corrigenda.
    */
    public class PointFeatureMASK : Errors.Error
    {
        /// <summary>
        /// The FSPT of the point feature whose MASK is not 255.
        /// </summary>
        public readonly FSPT FSPT;
        public PointFeatureMASK(FSPT fSPT)
        {
            this.FSPT = fSPT;
        }
        /// <summary>
        /// Check 10c. Points allow only 255, because masking has no meaning for a point.
        /// </summary>
        public override string No => "10c";

        public override string Descripton => "For each feature object of geometric primitive point where MASK is Not equal to 255 (masking is not relevant).";

        public override string Message => "Invalid value of MASK.";

        public override string Solution => "Set MASK to 255 (masking is not relevant).";

        public override Errors.Cat Cat => Errors.Cat.C;

        /// <summary>
        /// Uses FSPT.ToString(), so the FSPT must not be null.
        /// </summary>
        public override string ObjectsText => this.FSPT.ToString();

        /// <summary>
        /// Reads MASK from the stored FSPT when formatted, without an int cast.
        /// </summary>
        public override string XmlMessage => string.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield FSPT/MASK. Expected 255 (masking is not relevant).", (int)FRID.RCNM, FRID.RCID, this.FSPT.MASK);

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 10c and 26a\nS-57, Ed. 3.1, Part 3 § 4.7.1, 7.2.2.1 and 7.3";

        public override Errors.Category Category => Errors.Category.DataModel;

        /// <summary>
        /// Private constructor, so the FSPT is required.
        /// </summary>
        private PointFeatureMASK() { }
    }
}
