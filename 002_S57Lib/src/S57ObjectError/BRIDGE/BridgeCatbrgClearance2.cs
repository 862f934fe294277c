/*
 * Defines check 1800, the counterpart of 1799: VERCLR should not appear on a bridge whose CATBRG
 * is one of the opening types.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.BRIDGE
{
    public class BridgeCatbrgClearance2 : S57Lib.Errors.Error
    {
        public override string No => "1800";

        /// <summary>
        /// This uses the same CATBRG set as check 1799 (2, 3, 4, 5, 7, 8), but here membership in
        /// the set triggers the finding. For example, CATBRG = 3 with VERCLR known matches.
        /// </summary>
        public override string Descripton => "For each BRIDGE feature object where VERCLR is Known AND CATBRG is Equal" +
                                    " to 2 (opening bridge) OR 3 (swing bridge) OR 4 (lifting bridge) OR " +
                                    "5 (bascule bridge) OR 7 (draw bridge) OR 8 (transporter bridge).";

        public override string Message => "VERCLR populated for BRIDGE object with an inappropriate value of CATBRG.";

        public override string XmlMessage => "BRIDGE has value for VERCLR with incorrect value for CATBRG.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1800";

        public override string Solution => "Ensure appropriate value of CATBRG is populated. ";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Attribute;
    }
}
