using S57Lib.Errors;
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    /*
    Collider: ORNT	
    Prefix: 9a

    a) S-58
    CHECK_ID: LNDARE_Topology-09a
    Parameters: RCNM: 30, RCID: *{rcid}*
    Severity: *CATCOX I* - Critical.
    Description: *For each feature object of geometric primitive line where ORNT is Not equal to 1 (forward) OR 2 (reverse).*
    XML message: *Invalid LNDARE.FSPT/ORNT attribute: {FSPT/ORNT}. Valid are forward or reverse.*
    Solution: *Check and fill data into subfield FSPT/ORNT of the file “LNDARE.DAT”, set to 1 (forward) or 2 (reverse).*
    Rule number: *S-58, Ed. 6.1.0, checks 9a and 26a*
    S-57, Ed. 3.1, Part 3 *§ 4.7.2, 7.2.2.1 and 7.3*

    b) S-65
    E-GM43: Table 3.8, Clause 2.3.2.2, Section 2.3.2. Table A-12, Appendix A, Part 3 of S-57 Edition 3.1, with Corrigenda.
    E-GM49: Table 3.22, Clause 2.3.3.2, Section 2.3.3. Table A-12, Appendix A, Part 3 of S-57 Edition 3.1, with Corrigenda.
    */
    public class LineFeatureORNT : Errors.Error
    {
        /// <summary>
        /// The FSPT holding the bad ORNT is kept, and the message reads the value from it.
        /// </summary>
        public readonly FSPT FSPT;
        public LineFeatureORNT(FSPT fSPT)
        {
            this.FSPT = fSPT;
        }
        /// <summary>
        /// Check 9a is the line orientation check. Lines accept the same 1 and 2 as areas.
        /// </summary>
        public override string No => "9a";

        public override string Descripton => "For each feature object of geometric primitive line where ORNT is Not equal to 1 (forward) OR 2 (reverse).";

        public override string Message => "Invalid value of ORNT.";

        public override string Solution => "Set value of ORNT to 1 (forward) or 2 (reverse).";

        /// <summary>
        /// Category C, while the point ORNT check uses E.
        /// </summary>
        public override Errors.Cat Cat => Errors.Cat.C;

        /// <summary>
        /// Calls ToString on the stored FSPT, which therefore must be non-null.
        /// </summary>
        public override string ObjectsText => this.FSPT.ToString();

        /// <summary>
        /// Prints FSPT.ORNT as its enum or string form, because it is not cast to int here.
        /// </summary>
        public override string XmlMessage => string.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield FSPT/ORNT. Expected 1 (forward) or 2 (reverse).", (int)FRID.RCNM, FRID.RCID, this.FSPT.ORNT);

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 9a and 26a\nS-57, Ed. 3.1, Part 3 § 4.7.2, 7.2.2.1 and 7.3";

        public override Errors.Category Category => Errors.Category.DataModel;

        /// <summary>
        /// Private constructor, so callers must supply the FSPT.
        /// </summary>
        private LineFeatureORNT() { }
    }
}
