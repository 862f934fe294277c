using S57Lib.Errors;
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    /*
    Collider: MASK
    Prefix: 88c

    a) S-58
    CHECK_ID: **FSPT_Attribute-26a**
    Parameters: *MASK:{status:s57_att, attl:MASK, items:[1,2,255]**visibility of feature*}, RCNM: {rcnm}, RCID: {rcid}
    Severity: *CATCOX I* - Critical.
    Description: *For each feature object of geometric primitive area where MASK is Not equal to 1 (mask) AND is Not equal to 2 (show) AND is Not equal to 255 (masking is not relevant). **Invalid FSPT/MASK attribute**.*
    XML message: *Invalid {RCNM}.FSPT/MASK attribute: {MASK}. Valid are 1 (mask), 2 (show) or 255 (masking is not relevant).*
    Solution: *Check and fill data into subfield FSPT/MASK of the file “{rcnm}.DAT”, set to 1 (mask), 2 (show) or 255 (masking is not relevant).*
    Rule number:*S-58, Ed. 6.1.0, checks 26a and 88c*
    S-57, Ed. 3.1, Part 3 *§ 4.7.3, 7.2.2.1 and 7.3*

    b) S-65
    E-GM81: Table 5.52, Section 6.6.4. Table A-36, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.
    E-GM82: Table 5.159, Section 6.7.4. Table A-36, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.
    
    */

    public class InvalidMASKFeatureArea : Errors.Error
    {
        /// <summary>
        /// The suffix letter tells this MASK check apart from 88a (ORNT) and 88b (USAG), which
        /// cover the same area FSPT fields.
        /// </summary>
        public override string No => "88c";
        public override string Descripton => "For each feature object of geometric primitive area where MASK is Not equal to 1 (mask) AND is Not equal to 2 (show) AND is Not equal to 255 (masking is not relevant).";
        public override string Message => "Invalid value of MASK.";
        /// <summary>
        /// FRID comes from the base Error. RCNM is cast to int so the numeric record name is
        /// printed, not the enum name.
        /// </summary>
        public override string XmlMessage => string.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield FSPT/MASK. Expected 1 (mask), 2 (show) or 255 (masking is not relevant).", (int)FRID.RCNM, FRID.RCID, this.Value);
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26a and 88c\nS-57, Ed. 3.1, Part 3 § 4.7.3, 7.2.2.1 and 7.3";
        public override string Solution => "Set MASK to 1 (mask), 2 (show) or 255 (masking is not relevant).";
        /// <summary>
        /// Category C matches the critical severity given in the header comment.
        /// </summary>
        public override Errors.Cat Cat => Errors.Cat.C;
        public override Errors.Category Category => Errors.Category.DataModel;
        /// <summary>
        /// The MASK value read from the record. It is kept as int so an out-of-range byte can still
        /// be shown as received.
        /// </summary>
        public int Value { get; set; }
    }
}
