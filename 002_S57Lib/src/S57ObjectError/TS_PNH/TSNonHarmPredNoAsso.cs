/*
 * Describes check 1562, a TS_PNH that has no C_ASSO association with a TS_TIS or TS_PRH, as
 * constant report texts.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.TS_PNH
{
    public class TSNonHarmPredNoAsso : Error
    {
        public override string No => "1562";
        public override string Descripton => "For each TS_PNH feature object which is not associated (using the C_ASSO collection object) with a TS_TIS OR TS_PRH feature object.";
        public override string Message => "TS_PNH object which is not associated with a TS_TIS or TS_PRH object.";
        public override string XmlMessage => "TS_PNH is not associated (via a C_ASSO) to either a TS_TIS or TS_PRH.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1562\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 3.3.4";
        public override string Solution => "Associate TS_PNH object with a TS_TIS or TS_PRH object using a C_ASSO object.";
        public override Cat Cat => Cat.E;
        /// <summary>
        /// Category is Relationship, matching a condition about a C_ASSO association rather than
        /// about geometry.
        /// </summary>
        public override Category Category => Category.Relationship;
    }
}
