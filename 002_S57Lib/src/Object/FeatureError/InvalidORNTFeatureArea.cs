using S57Lib.Errors;
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    /*
    Collider: ORNT	
    Prefix: 88a

    a) S-58

    CHECK_ID: **FSPT_Attribute-26a**
    Parameters: *ORNT:{status:s57_att, attl:ORNT, items:[1,2]**spatial orientation*}, RCNM: {rcnm}, RCID: {rcid}
    Severity: *CATCOX I* - Critical.
    Description: *For each feature object of geometric primitive area where ORNT is Not equal to 1 (forward) AND is Not equal to 2 (reverse). **Invalid FSPT/ORNT attribute**.*
    XML message: *Invalid {RCNM}.FSPT/ORNT attribute: {ORNT}. Valid are 1 (forward) or 2 (reverse).*
    Solution: *Check and fill data into subfield FSPT/ORNT of the file “{rcnm}.DAT”, set to 1 (forward) or 2 (reverse).*
    Rule number: *S-58, Ed. 6.1.0, checks 26a and 88a*
    S-57, Ed. 3.1, Part 3 *§ 4.7.3, 7.2.2.1 and 7.3*

    b) S-65

    E-GM85: Table 5.52, Section 6.6.4. Table A-36, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.
    E-GM86: Table 5.159, Section 6.7.4. Table A-36, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.

    */

    public class InvalidORNTFeatureArea : Errors.Error
    {
        /// <summary>
        /// Area orientation check. 88b and 88c are the USAG and MASK checks on the same FSPT.
        /// </summary>
        public override string No => "88a";

        public override string Descripton => "For each feature object of geometric primitive area where ORNT is Not equal to 1 (forward) AND is Not equal to 2 (reverse).";

        public override string Message => "Invalid value of ORNT.";

        /// <summary>
        /// The record identity comes from the base FRID. Value is printed as stored, so any integer
        /// that was read shows up verbatim.
        /// </summary>
        public override string XmlMessage => string.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield FSPT/ORNT. Expected 1 (forward) or 2 (reverse).", (int)FRID.RCNM, FRID.RCID, this.Value);

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26a and 88a\nS-57, Ed. 3.1, Part 3 § 4.7.3, 7.2.2.1 and 7.3";

        public override string Solution => "Set value of ORNT to 1 (forward) or 2 (reverse).";

        /// <summary>
        /// Category C follows the critical severity given in the header comment.
        /// </summary>
        public override Errors.Cat Cat => Errors.Cat.C;

        public override Errors.Category Category => Errors.Category.DataModel;

        /// <summary>
        /// Set by the caller after construction. Valid values are only 1 and 2, so 255 is also
        /// reported here.
        /// </summary>
        public int Value { get; set; }
    }
}
