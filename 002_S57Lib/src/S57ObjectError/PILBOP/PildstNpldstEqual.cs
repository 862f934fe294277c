/*
 * Holds the texts and classification for check 521c, which reports any feature object whose PILDST
 * and NPLDST are both Known and identical.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.PILBOP
{
    public class PildstNpldstEqual : Error
    {
        public override string No => "521c";

        /// <summary>
        /// The check is not tied to one object class, so any feature carrying both attributes is
        /// covered. An unknown value on either attribute excludes the feature.
        /// </summary>
        public override string Descripton => "For each feature object where PILDST and NPLDST are Known AND " +
            "are Equal.";

        public override string Message => "Values for PILDST and NPLDST are identical.";

        public override string XmlMessage => "PILDST and NPLDST are the equal.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 521c\nS-57 ENC Product Specification, Ed. 2.0, § 3.11.1";

        public override string Solution => "Ensure that national language attributes are populated with " +
            "the correct values.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;
    }
}
