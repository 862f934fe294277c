using System.IO;

namespace S57Lib.Types.Leader
{
    /// <summary>
    /// ISO/IEC 8211 record leader (24 characters): record length (5), interchange level, leader
    /// identifier, inline code extension, version, application indicator, field control length (2),
    /// base address of the field area (5), extended character set (3), and the entry map: size of
    /// field length, size of field position, '0', size of field tag.
    /// </summary>
    public class Leader
    {
        public int RecordLength { get; private set; }
        public char LeaderIdentifier { get; private set; }
        public int BaseAddress { get; private set; }
        public int SizeOfFieldLength { get; private set; }
        public int SizeOfFieldPosition { get; private set; }
        public int SizeOfFieldTag { get; private set; }

        /// <summary>
        /// False when the stream ends inside the leader; InvalidDataException when it is not a leader
        /// of this kind of record.
        /// </summary>
        public bool Read(BinaryReader binaryReader)
        {
            byte[] b = binaryReader.ReadBytes(24);
            if (b.Length != 24)
                return false;
            string s = System.Text.Encoding.ASCII.GetString(b);
            if (!int.TryParse(s.Substring(0, 5), out int recordLength) || !int.TryParse(s.Substring(12, 5), out int baseAddress)
                || !char.IsDigit(s[20]) || !char.IsDigit(s[21]) || !char.IsDigit(s[23]))
                throw new InvalidDataException("Invalid ISO/IEC 8211 leader");
            RecordLength = recordLength;
            LeaderIdentifier = s[6];
            BaseAddress = baseAddress;
            SizeOfFieldLength = s[20] - '0';
            SizeOfFieldPosition = s[21] - '0';
            SizeOfFieldTag = s[23] - '0';
            if (!IsValid || BaseAddress <= 24 || RecordLength < BaseAddress)
                throw new InvalidDataException("Invalid ISO/IEC 8211 leader");
            return true;
        }

        /// <summary>
        /// Checks the leader identifier of the record kind.
        /// </summary>
        protected virtual bool IsValid => true;
    }

    /// <summary>
    /// Leader of the data descriptive record: leader identifier 'L'.
    /// </summary>
    public class DdrLeader : Leader
    {
        protected override bool IsValid => LeaderIdentifier == 'L';
    }

    /// <summary>
    /// Leader of a data record: leader identifier 'D', or 'R' (leader and directory repeated).
    /// </summary>
    public class DrLeader : Leader
    {
        protected override bool IsValid => LeaderIdentifier == 'D' || LeaderIdentifier == 'R';
    }
}
