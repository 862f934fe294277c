/*
 * Reports S-58 check 49: DRVAL1 and DRVAL2 are both known and DRVAL2 is below DRVAL1. The texts
 * are fixed.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class Drval2LessDrval1 : Error
    {
        public override string No => "49";

        /// <summary>
        /// Equal values pass, for example 5 and 5, while DRVAL1 10 with DRVAL2 5 is reported.
        /// </summary>
        public override string Descripton => "For each feature object where DRVAL1 and DRVAL2 are Known AND DRVAL2 is Less than DRVAL1.";

        /// <summary>
        /// The embedded \r\n splits the display message over two lines.
        /// </summary>
        public override string Message => "DRVAL2 is less than DRVAL1, DRVAL2\r\nmust be greater than or equal to DRVAL1.";

        public override string XmlMessage => "DRVAL2 is less than DRVAL1.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 49";

        public override string Solution => "Amend the values of DRVAL1 or DRVAL2 as required.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Bathymetry;
    }
}
