/*
 * Reports S-58 check 1798: an INFORM or NINFOM value longer than 300 characters. The class is
 * internal by default and does not count characters itself; the limit appears only in its text.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    class InformationTooManyCharacters : Error
    {
        public override string No => "1798";

        /// <summary>
        /// A value of exactly 300 characters passes, while one of 301 is reported.
        /// </summary>
        public override string Descripton => "For each value of INFORM OR NINFOM which contains more than 300 characters.";

        public override string Message => "INFORM or NINFOM contains more than 300 characters.";

        public override string XmlMessage => "INFORM or NINFOM contains more than 300 characters.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1798\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.3";

        public override string Solution => "Amend value of INFORM or NINFOM or use TXTDSC or NTXTDS if appropriate.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;
    }
}
