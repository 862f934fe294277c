using S57Lib.Errors;
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    /*
    Collider: USAG	
    Prefix: 9b

    a) S-58
    CHECK_ID: LNDARE_Topology-09b
    Parameters: RCNM: 30, RCID: *{rcid}*
    Severity: *CATCOX I* - Critical.
    Description: *For each feature object of geometric primitive line where USAG is Not equal to Null.*
    XML message: *Invalid LNDARE.FSPT/USAG attribute: {FSPT/USAG}. Valid is Null.*
    Solution*Check and fill data into subfield FSPT/USAG of the file “LNDARE.DAT”, set to 255 (null).*
    Rule number: *S-58, Ed. 6.1.0, checks 9b and 26a*
    S-57, Ed. 3.1, Part 3 *§ 4.7.2, 7.2.2.1 and 7.3*
    S-57 ENC Product Specification, Ed. 2.0, *§ 3.8*

    b) S-65
    E-GM47: Table 3.8, Clause 2.3.2.2, Section 2.3.2. Table A-12, Appendix A, Part 3 of S-57 Edition 3.1, with Corrigenda. Rule S-57 ENC Product Specification Ed. 2.0, Section 3.8.
    E-GM53: Table 3.22, Clause 2.3.3.2, Section 2.3.3. Table A-12, Appendix A, Part 3 of S-57 Edition 3.1, with Corrigenda. Rule S-57 ENC Product Specification Ed. 2.0, Section 3.8.
    */
    public class LineFeatureUSAG : Errors.Error
    {
        /// <summary>
        /// The FSPT holding the bad USAG is kept, and the message reads the value from it.
        /// </summary>
        public readonly FSPT FSPT;
        public LineFeatureUSAG(FSPT fSPT)
        {
            this.FSPT = fSPT;
        }
        /// <summary>
        /// Check 9b. Lines may have no usage at all, so any value other than 255 is an error.
        /// </summary>
        public override string No => "9b";
        public override string Descripton => "For each feature object of geometric primitive line where USAG is Not equal to Null.";
        public override string Message => "Invalid value of USAG.";
        /// <summary>
        /// 255 is how Null is encoded for this subfield.
        /// </summary>
        public override string Solution => "Set value of USAG to 255 (null).";
        public override Errors.Cat Cat => Errors.Cat.C;
        /// <summary>
        /// Uses FSPT.ToString(), so a null FSPT would fail here.
        /// </summary>
        public override string ObjectsText => this.FSPT.ToString();
        /// <summary>
        /// USAG is formatted directly from the FSPT, without an int cast.
        /// </summary>
        public override string XmlMessage => string.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield FSPT/USAG. Expected 255 (null).", (int)FRID.RCNM, FRID.RCID, this.FSPT.USAG);
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 9b and 26a\nS-57, Ed. 3.1, Part 3 § 4.7.2, 7.2.2.1 and 7.3\nS-57 ENC Product Specification, Ed. 2.0, § 3.8";
        public override Errors.Category Category => Errors.Category.DataModel;
        /// <summary>
        /// Private constructor, so callers must supply the FSPT.
        /// </summary>
        private LineFeatureUSAG() { }
    }
}
