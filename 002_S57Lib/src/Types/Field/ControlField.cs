
/*
 * Parses a control field from a BinaryReader. A fixed nine-character prefix and an ASCII 31
 * character must come first. After that, pairs of fixed-width strings follow until an ASCII 30
 * character ends the field. Read returns false on a bad prefix or separator rather than throwing,
 * and the pair strings go into a private list.
 */
namespace S57Lib.Types.Field
{
    public class ControlField
    {
        private List<string> tags = new List<string>();
        /// <summary>
        /// Width of each string in a pair; Ddr builds this class with 4.
        /// </summary>
        private readonly int tagFieldLength;

        public ControlField(int tagFieldLength)
        {
            this.tagFieldLength = tagFieldLength;
        }

        public bool Read(BinaryReader binaryReader)
        {
            if (new string(binaryReader.ReadChars(9)) != "0000;&   ")
                return false;
            char c = binaryReader.ReadChar();
            if (c != (char)31)
                return false;

            // Each pass reads one pair of tagFieldLength characters each. The first character is
            // read on its own so that an ASCII 30 can end the loop before a pair starts. With
            // width 4, input 0001 0100 followed by 30 leaves tags holding 0001 and 0100.
            bool isFirst = true;
            while (true)
            {
                // tag sub-field
                c = binaryReader.ReadChar();
                if (c == (char)30)
                    break;
                char[] tag = binaryReader.ReadChars(tagFieldLength - 1);
                string newTag = c + (new string(tag));
                // Only the first pair's leading string is stored, while the second string of every
                // pair is stored, so after n pairs (n at least 1) the list holds n + 1 entries in
                // read order.
                if (isFirst)
                {
                    tags.Add(newTag);
                    isFirst = false;
                }
                // length field
                tag = binaryReader.ReadChars(tagFieldLength);
                string length = new string(tag);
                tags.Add(length);
            }
            return true;
        }
    }
}
