/*
 * Defines check 1799: a bridge carrying VERCCL or VERCOP must have a CATBRG naming an opening
 * type, or this finding applies.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.BRIDGE
{
    public class BridgeCatbrgClearance1 : S57Lib.Errors.Error
    {
        public override string No => "1799";

        /// <summary>
        /// The opening types are CATBRG 2, 3, 4, 5, 7 and 8. For example, CATBRG = 1 with VERCCL
        /// set matches, while CATBRG = 4 does not. Check 1800 covers the reverse case.
        /// </summary>
        public override string Descripton => "For each BRIDGE feature object where VERCCL or VERCOP are Known " +
                                    "AND CATBRG is Not equal to 2 (opening bridge) " +
                                    "OR 3 (swing bridge) OR 4 (lifting bridge) " +
                                    "OR 5 (bascule bridge) OR 7 (draw bridge) OR 8 (transporter bridge).";

        public override string Message => "BRIDGE object has values of VERCCL or VERCOP without appropriate value of CATBRG.";

        public override string XmlMessage => "BRIDGE has values for VERCCL or VERCOP without appropriate value for CATBRG.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1799";

        public override string Solution => "Ensure appropriate value of CATBRG is populated for BRIDGE object. ";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Attribute;
    }
}
