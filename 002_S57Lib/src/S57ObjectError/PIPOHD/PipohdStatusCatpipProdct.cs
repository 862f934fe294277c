/*
 * Provides the fixed texts and classification for check 1712, raised when a PIPOHD marked STATUS =
 * 4 still has CATPIP or PRODCT.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.PIPOHD
{
    public class PipohdStatusCatpipProdct : Error
    {
        public override string No => "1712";

        /// <summary>
        /// Either attribute alone is enough, so a STATUS = 4 PIPOHD carrying only PRODCT is
        /// reported. The Solution offers removing both attributes or removing STATUS instead.
        /// </summary>
        public override string Descripton => "For each PIPOHD feature object where STATUS is Equal to 4 (not in use) AND " +
            "CATPIP or PRODCT is Present.";

        public override string Message => "PIPOHD object where STATUS = 4 (not in use) and CATPIP or PRODCT is populated.";

        public override string XmlMessage => "PIPOHD with STATUS = 4 (not in use) has attribute CATPIP or PRODCT.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1712\nS-57 Use of the Object " +
            "Catalogue for ENC, Ed. 4.2.0, § 11.6.3";

        public override string Solution => "Remove CATPIP and PRODCT, or STATUS, for PIPOHD object.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;
    }
}
