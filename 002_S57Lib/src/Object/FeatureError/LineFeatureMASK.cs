using S57Lib.Errors;
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    /*
    Collider: MASK	
    Prefix: 9c

    a) S-58
    CHECK_ID: LNDARE_Topology-09c
    Parameters: RCNM: 30, RCID: *{rcid}*
    Severity: *CATCOX I* - Critical.
    Description: *For each feature object of geometric primitive line where MASK is notNull AND is Not equal to 1 (mask) AND is Not equal to 2 (show).*
    XML message: *Invalid LNDARE.FSPT/MASK attribute: {FSPT/MASK}. Valid are mask, Null, or show.*
    Solution*Check and fill data into subfield FSPT/MASK of the file “LNDARE.DAT”, set to 1 (mask), 2 (show) or Null.*
    Rule number: *S-58, Ed. 6.1.0, checks 9c and 26a*
    S-57, Ed. 3.1, Part 3 *§ 4.7.2, 7.2.2.1 and 7.3*
    S-57 ENC Product Specification, Ed. 2.0, *§ 3.8*

    b) S-65
    E-GM49: Table 3.8, Clause 2.3.2.2, Section 2.3.2. Table A-12, Appendix A, Part 3 of S-57 Edition 3.1, with Corrigenda. Rule S-57 ENC Product Specification Ed. 2.0, Section 3.8.
    E-GM55: Table 3.22, Clause 2.3.3.2, Section 2.3.3. Table A-12, Appendix A, Part 3 of S-57 Edition 3.1, with Corrigenda. Rule S-57 ENC Product Specification Ed. 2.0, Section 3.8.
    */
    public class LineFeatureMASK : Errors.Error
    {
        /// <summary>
        /// Unlike the area checks, the offending FSPT is kept whole, and both the value and
        /// ObjectsText are read from it.
        /// </summary>
        public readonly FSPT FSPT;
        /// <summary>
        /// The only public constructor, so every instance carries the FSPT that failed.
        /// </summary>
        public LineFeatureMASK(FSPT fSPT)
        {
            this.FSPT = fSPT;
        }
        /// <summary>
        /// Check 9c is the line MASK check. 10c and 88c are the point and area versions of the same
        /// field.
        /// </summary>
        public override string No => "9c";

        public override string Descripton => "For each feature object of geometric primitive line where MASK is notNull AND is Not equal to 1 (mask) AND is Not equal to 2 (show).";

        public override string Message => "Invalid value of MASK.";

        /// <summary>
        /// For lines, Null is also accepted, besides mask and show.
        /// </summary>
        public override string Solution => "Set MASK to 1 (mask), 2 (show) or Null.";

        public override Errors.Cat Cat => Errors.Cat.C;

        /// <summary>
        /// The text depends on FSPT.ToString(), so the FSPT passed in must not be null.
        /// </summary>
        public override string ObjectsText => this.FSPT.ToString();

        /// <summary>
        /// The value is read from the stored FSPT at formatting time, not captured when the error
        /// was created.
        /// </summary>
        public override string XmlMessage => string.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield FSPT/MASK. Expected 1 (mask), 2 (show) or 255 (masking is not relevant).", (int)FRID.RCNM, FRID.RCID, this.FSPT.MASK);

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 9c and 26a\nS-57, Ed. 3.1, Part 3 § 4.7.2, 7.2.2.1 and 7.3\nS-57 ENC Product Specification, Ed. 2.0, § 3.8";

        public override Errors.Category Category => Errors.Category.DataModel;

        /// <summary>
        /// Private parameterless constructor, kept so an instance cannot be built without an FSPT
        /// from outside the class.
        /// </summary>
        private LineFeatureMASK() { }
    }
}
