/*
 * Reports S-58 check 89a: a master object that references the same slave more than once. The texts
 * are fixed and no state is kept.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class DuplicateSlave : Error
    {
        public override string No => "89a";

        public override string Descripton => "For each master object which references the same slave more than once.";

        public override string Message => "Master object references the same slave more than once.";

        public override string XmlMessage => "Master feature contains multiple references to the same slave feature.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 89a\nS-57, Ed. 3.1, Part 3 § 6.3\nS-57 ENC Product Specification, Ed. 2.0, § 3.9\nS-57 Use of the Object Catalogue for ENC, Ed. 3.1.0, § 12.1.2";

        public override string Solution => "Remove duplicate reference to slave object.";

        /// <summary>
        /// The problem is a repeated reference, so removing one copy leaves the link itself in
        /// place.
        /// </summary>
        public override Cat Cat => Cat.C;

        public override Category Category => Category.Relationship;
    }
}
