/*
 * Describes the finding where a DAYMAR equals another structure feature but is not its slave. Its
 * Category is Relationship, not Topology, although the test involves geometric equality.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.DAYMAR
{
    public class DaymarNotSlave : Error
    {
        /// <summary>
        /// No is "1722b"; the suffix is kept as written when interpolated into XmlReference.
        /// </summary>
        public override string No => "1722b";
        public override string Descripton => "For each DAYMAR feature object that EQUALS another structure feature object AND is Not a slave to a structure feature object.";
        public override string Message => "DAYMAR marked as structure object where another structure object exists.";
        public override string XmlMessage => "DAYMAR is coincident with an aid to navigation structure but is not a slave to an aid to navigation structure.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.1.1 and 12.1.2";
        public override string Solution => "Amend DAYMAR object to slave.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Relationship;
    }
}
