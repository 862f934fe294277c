/*
 * Supplies the fixed texts and classification for check 1709, the PIPSOL counterpart of 1712,
 * which looks at CATPIP only.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.PIPSOL
{
    public class PipsolStatusCatpip : Error
    {
        public override string No => "1709";

        /// <summary>
        /// Unlike the PIPOHD check, PRODCT plays no part here. A STATUS = 4 PIPSOL with PRODCT but
        /// no CATPIP is not described.
        /// </summary>
        public override string Descripton => "For each PIPSOL feature object where STATUS is Equal to 4 (not in use) AND " +
            "CATPIP is Present.";

        public override string Message => "PIPSOL object where STATUS = 4 (not in use) and CATPIP is populated.";

        public override string XmlMessage => "PIPSOL with STATUS = 4 (not in use) has attribute CATPIP.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1709\nS-57 Use of the Object " +
            "Catalogue for ENC, Ed. 4.2.0, § 11.6.1";

        public override string Solution => "Remove CATPIP or STATUS for PIPSOL object.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;
    }
}
