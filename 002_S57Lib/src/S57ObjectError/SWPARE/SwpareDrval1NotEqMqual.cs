/*
 * Describes check 1652, a SWPARE that has the same geometry as an M_QUAL but a different DRVAL1,
 * as constant texts in category Metadata.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SWPARE
{
    public class SwpareDrval1NotEqMqual : Error
    {
        public override string No => "1652";
        public override string Descripton => "For each SWPARE feature object which EQUALS a M_QUAL meta object AND the DRVAL1 values of the two objects are Not equal.";
        public override string Message => "SWPARE object sharing geometry of M_QUAL object where DRVAL1 values are not equal.";
        public override string XmlMessage => "The DRVAL1 of the SWPARE is not equal to that of the M_QUAL.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1652\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.6";
        public override string Solution => "Amend value of DRVAL1 for the SWPARE or M_QUAL object.";
        public override Errors.Cat Cat => Cat.E;
        public override Category Category => Category.Metadata;
        /// <summary>
        /// Group is set to Feature_and_Geometry_Entries, while Category stays Metadata.
        /// </summary>
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
