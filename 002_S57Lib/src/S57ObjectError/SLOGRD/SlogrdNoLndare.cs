/*
 * Constant texts for check 53a, raised when an SLOGRD is not covered by any area LNDARE.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SLOGRD
{
    public class SlogrdNoLndare : Error
    {
        public override string No => "53a";

        public override string Descripton => "For each SLOGRD feature object which is not COVERED_BY a LNDARE feature object of geometric primitive area.";

        public override string Message => "SLOGRD not covered by LNDARE.";

        public override string XmlMessage => "SLOGRD is not covered by a LNDARE area.";

        /// <summary>
        /// Joins the check with three catalogue sections, placed on a second line after a newline
        /// character.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 53a" +
                                               "\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.4, 4.7.5 and 4.8.4";

        public override string Solution => "Amend LNDARE or SLOGRD accordingly.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
