using S57Lib.Errors;
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    /*
    Collider: ORNT	
    Prefix: 10a

    a) S-58
    CHECK_ID: **FSPT_Attribute-26a**
    Parameters: *ORNT:{status:s57_att, attl:ORNT, items:[255]**spatial orientation*}, RCNM: {rcnm}, RCID: {rcid}
    Severity: *CATCOX II* - Error.
    Description: *For each feature object of geometric primitive point where ORNT is Not equal to 255 (direction is not relevant). **Invalid FSPT/ORNT attribute**.*
    XML message: *Invalid {RCNM}.FSPT/ORNT attribute: {FSPT/ORNT}. Valid is null.*
    Solution: *Check and fill data into subfield FSPT/ORNT of the file “{rcnm}.DAT”, set to 255 (direction is not relevant).*
    Rule number: *S-58, Ed. 6.1.0, checks 26a and 10a*
    S-57, Ed. 3.1, Part 3 *§ 4.7.1, 7.2.2.1 and 7.3*

    b) S-65
    E-GM24: Table 3.16, Clause 2.3.3.2, Section 2.3.3. Table A-12, Appendix A, Part 3 of S-57 Edition 3.1, with Corrigenda.
    E-GM55: Table 3.30, Clause 2.3.4.2, Section 2.3.4. Table A-12, Appendix A, Part 3 of S-57 Edition 3.1, with Corrigenda.
    */
    public class PointFeatureORNT : Errors.Error
    {
        /// <summary>
        /// The FSPT of the point feature whose ORNT is not 255.
        /// </summary>
        public readonly FSPT FSPT;
        public PointFeatureORNT(FSPT fSPT)
        {
            this.FSPT = fSPT;
        }
        /// <summary>
        /// Check 10a. A point has no direction, so only 255 is valid.
        /// </summary>
        public override string No => "10a";

        public override string Descripton => "For each feature object of geometric primitive point where ORNT is Not equal to 255 (direction is not relevant).";

        public override string Message => "Invalid value of ORNT.";

        public override string Solution => "Set ORNT to 255 (direction is not relevant).";

        /// <summary>
        /// Category E, matching severity II (Error) in the header comment, unlike the C used by the
        /// line and area ORNT checks.
        /// </summary>
        public override Errors.Cat Cat => Errors.Cat.E;

        public override string ObjectsText => this.FSPT.ToString();

        /// <summary>
        /// Calls 255 "null" here, while Solution calls it direction not relevant.
        /// </summary>
        public override string XmlMessage => string.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield FSPT/ORNT. Expected 255 (null).", (int)FRID.RCNM, FRID.RCID, this.FSPT.ORNT);

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 10a and 26a\nS-57, Ed. 3.1, Part 3 § 4.7.1, 7.2.2.1 and 7.3";

        public override Errors.Category Category => Errors.Category.DataModel;

        /// <summary>
        /// Private constructor, so the FSPT is required.
        /// </summary>
        private PointFeatureORNT() { }
    }
}
