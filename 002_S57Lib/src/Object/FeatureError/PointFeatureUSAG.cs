using S57Lib.Errors;
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    /*
    Collider: USAG	
    Prefix: 10b

    a) S-58

    CHECK_ID: **FSPT_Attribute-26a**
    Parameters: *USAG:{status:s57_att, attl:USAG, items:[255]**usage*}, RCNM: {rcnm}, RCID: {rcid}
    Severity: *CATCOX I* - Critical.
    Description: *For each feature object of geometric primitive point where USAG is Not equal to 255 (null). **Invalid FSPT/USAG attribute***.
    XML message: *Invalid {RCNM}.FSPT/USAG attribute: {USAG}. Valid is Null.*
    Solution: *Check and fill data into subfield FSPT/USAG of the file “{rcnm}.DAT”, set to 255 (null).*
    Rule number: *S-58, Ed. 6.1.0, checks and 26a and 10b*
    S-57, Ed. 3.1, Part 3 *§ 4.7.1, 7.2.2.1 and 7.3*

    b) S-65
    E-GM37: Table 3.16, Clause 2.3.3.2, Section 2.3.3. Table A-12, Appendix A, Part 3 of S-57 Edition 3.1, with Corrigenda.
    */
    public class PointFeatureUSAG : Errors.Error
    {
        /// <summary>
        /// The FSPT of the point feature whose USAG is not 255.
        /// </summary>
        public readonly FSPT FSPT;

        public PointFeatureUSAG(FSPT fSPT)
        {
            this.FSPT = fSPT;
        }

        /// <summary>
        /// Check 10b. Points have no boundary, so usage must be the null value 255.
        /// </summary>
        public override string No => "10b";

        public override string Descripton => "For each feature object of geometric primitive point where USAG is Not equal to 255 (null).";

        public override string Message => "Invalid value of USAG.";

        public override string Solution => "Set USAG to 255 (null).";

        /// <summary>
        /// Category C: severity I (Critical), as the header comment gives.
        /// </summary>
        public override Errors.Cat Cat => Errors.Cat.C;

        public override string ObjectsText => this.FSPT.ToString();

        /// <summary>
        /// Reads USAG from the stored FSPT at formatting time.
        /// </summary>
        public override string XmlMessage => string.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield FSPT/USAG. Expected 255 (null).", (int)FRID.RCNM, FRID.RCID, this.FSPT.USAG);

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 10b and 26a\nS-57, Ed. 3.1, Part 3 § 4.7.1, 7.2.2.1 and 7.3";

        public override Errors.Category Category => Errors.Category.DataModel;

        /// <summary>
        /// Private constructor, so the FSPT is required.
        /// </summary>
        private PointFeatureUSAG() { }
    }
}
