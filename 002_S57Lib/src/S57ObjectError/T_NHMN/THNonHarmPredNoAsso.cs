/*
 * Describes check 1559, a T_NHMN that has no C_ASSO association with a T_TIMS or T_HMON, as
 * constant texts in category Relationship.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.T_NHMN
{
    public class THNonHarmPredNoAsso : Error
    {
        public override string No => "1559";
        /// <summary>
        /// Either target class is enough: an association with only one of them still clears the
        /// object.
        /// </summary>
        public override string Descripton => "For each T_NHMN feature object which is not associated (using the C_ASSO collection object) with a T_TIMS or T_HMON feature object.";
        public override string Message => "T_NHMN which is not associated with a T_TIMS or a T_HMON object.";
        public override string XmlMessage => "T_NHMN is not associated (via a C_ASSO) to either a T_TIMS or T_HMON.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1559\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 3.2.3";
        public override string Solution => "Associate T_NHMN object with a T_TIMS or T_HMON object.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Relationship;
    }
}
