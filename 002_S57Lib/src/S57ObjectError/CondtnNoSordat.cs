/*
 * Reports S-58 check 1589: CONDTN is 1, 3 or 5 while SORDAT is unknown or absent. The texts are
 * fixed and the class keeps no state.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class CondtnNoSordat : Error
    {
        public override string No => "1589";

        /// <summary>
        /// No other CONDTN value triggers this check. For example, CONDTN 3 without SORDAT is
        /// reported.
        /// </summary>
        public override string Descripton => "For each feature object where CONDTN is Equal to 1 (under construction), OR 3 (under reclamation) OR 5 (planned construction) AND SORDAT is Unknown OR not Present.";

        public override string Message => "Object with CONDTN = 1, 3 or 5 without a value for SORDAT.";

        public override string XmlMessage => "CONDTN is encoded without a corresponding value for SORDAT.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1589\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.6.10";

        public override string Solution => "Populate SORDAT.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;
    }
}
