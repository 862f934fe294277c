/*
 * Defines check 1702: a cable with STATUS 4, not in use, should carry no CATCBL value.
 */
using S57Lib.Errors;


namespace S57Lib.S57ObjectError.CBLSUB
{
    public class CblsubStatusCatcbl : S57Lib.Errors.Error
    {
        public override string No => "1702";

        /// <summary>
        /// Both parts must hold, so STATUS 4 without CATCBL does not match, and neither does CATCBL
        /// with any other STATUS. Solution lets either attribute be removed.
        /// </summary>
        public override string Descripton => "For each CBLSUB feature object where STATUS is Equal to 4 (not in use) AND CATCBL is Known.";

        public override string Message => "CBLSUB object where STATUS = 4 and CATCBL is populated.";

        public override string XmlMessage => "CBLSUB with STATUS = 4 (not in use) has a value for CATCBL.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1702" +
                                    "\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 11.5.1";

        public override string Solution => "Remove CATCBL or STATUS for CBLSUB object.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Attribute;
    }
}
