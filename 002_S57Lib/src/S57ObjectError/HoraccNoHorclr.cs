/*
 * Reports S-58 check 1545: HORACC is known while HORCLR is unknown or absent. The texts are fixed.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class HoraccNoHorclr : Error
    {
        public override string No => "1545";

        public override string Descripton => "For each feature object where HORACC is Known AND HORCLR is Unknown OR not Present.";

        public override string Message => "Value for HORACC without a value of HORCLR.";

        public override string XmlMessage => "HORACC is encoded without a corresponding value for HORCLR.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1545\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.4.2";

        /// <summary>
        /// Either adding HORCLR or removing HORACC clears the condition, because HORACC is only
        /// checked together with HORCLR.
        /// </summary>
        public override string Solution => "Add HORCLR value or remove HORACC.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;
    }
}
