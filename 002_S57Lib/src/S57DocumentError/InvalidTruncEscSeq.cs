using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    /// <summary>
    /// Describes the error for attribute text whose lexical level exceeds the DSSI AALL or NALL
    /// setting. The caller supplies the data descriptive field name and a raw escape sequence byte
    /// array, and three of its bytes are shown in hex in the XML message.
    /// </summary>
    internal class InvalidTruncEscSeq : Error
    {
        public override string No => "520e";

        public override string Descripton => "If any ATTF or NATF field contains characters of a lexical level " +
            "greater than that in the DSSI - AALL/NALL subfields correspondingly.";

        public override string Message => "Lexical level of characters in the " +
            "attribute or encoding of DSSI-AALL/NALL is inconsistent.";

        /// <summary>
        /// Reading this requires SeqEscValue to be non-null and at least 9 bytes long.
        /// </summary>
        public override string XmlMessage => $"{SeqEscString} is an invalid truncated escape sequence for data descriptive field {Field}.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 520e\n" +
            "S-57, Ed. 3.1, Part 3 Annex A § A.2.4.1\n" +
            "S-57 ENC Product Specification, Ed. 2.0, § 3.5.5 and 3.11";

        public override string Solution => "Amend characters or the subfield encoding as required.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;

        public override Group Group => Group.Dataset_Entries;

        public string Field { get; set; }

        public byte[] SeqEscValue { get; set; }

        /// <summary>
        /// Formats bytes 6, 7 and 8 as two-digit upper-case hex. A shorter array throws
        /// IndexOutOfRangeException.
        /// </summary>
        private string SeqEscString => $"0x{SeqEscValue[6]:X2},0x{SeqEscValue[7]:X2},0x{SeqEscValue[8]:X2}";
    }
}
