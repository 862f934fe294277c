using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    /// <summary>
    /// Describes the error for a feature whose RVER is out of sequence. The XML message has no
    /// built-in text and comes entirely from SpecialXmlMessage, which the caller sets.
    /// </summary>
    public class InvalidRVER : Error
    {
        public override string No => "35";

        public override string Descripton => "For each feature object where RVER is out of sequence";

        public override string Message => "RVER is out of sequence.";

        /// <summary>
        /// Returns null when SpecialXmlMessage was never assigned.
        /// </summary>
        public override string XmlMessage => SpecialXmlMessage;

        public string SpecialXmlMessage { get; set; }

        public override string XmlReference => "S-58, Ed. 6.1.0, check 35\n" +
            "S-57, Ed. 3.1, Part 3 § 8.4.2.1 and 8.4.3.1";

        public override string Solution => "Ensure RVER is sequential.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;

        /// <summary>
        /// Only this class and InvalidSubfieldValue in this group override the inherited MaxVldNum,
        /// both with 200.
        /// </summary>
        public override int MaxVldNum => 200;
    }
}
