using System.Collections.Generic;
using System.IO;
using System.Linq;
using S57Lib.Types.Directory;

namespace S57Lib.Types
{
    /// <summary>
    /// An ISO/IEC 8211 record: leader, directory and field area. fields holds the fields in record
    /// order without their field terminator (for a repeated tag the first occurrence), RepeatedFields
    /// the tags that occur more than once.
    /// </summary>
    public abstract class DataRecord
    {
        public const byte FT = 0x1E;

        private readonly uint AALL;
        private readonly uint NALL;

        public readonly Dictionary<string, byte[]> fields = new Dictionary<string, byte[]>();
        private readonly List<string> repeatedFields = new List<string>();

        protected DataRecord(uint AALL, uint NALL)
        {
            this.AALL = AALL;
            this.NALL = NALL;
        }

        protected abstract Leader.Leader Leader { get; }

        public IEnumerable<string> RepeatedFields => repeatedFields;

        /// <summary>
        /// False when the stream ends inside the record; InvalidDataException when the leader,
        /// directory or a field terminator is not valid ISO/IEC 8211.
        /// </summary>
        public bool Read(BinaryReader binaryReader)
        {
            if (!Leader.Read(binaryReader))
                return false;
            int entrySize = Leader.SizeOfFieldTag + Leader.SizeOfFieldLength + Leader.SizeOfFieldPosition;
            byte[] directory = binaryReader.ReadBytes(Leader.BaseAddress - 24);
            if (directory.Length != Leader.BaseAddress - 24)
                return false;
            if (entrySize == 0 || directory[^1] != FT || (directory.Length - 1) % entrySize != 0)
                throw new InvalidDataException("Invalid ISO/IEC 8211 directory");
            List<Entry> entries = new List<Entry>();
            string dir = System.Text.Encoding.ASCII.GetString(directory, 0, directory.Length - 1);
            for (int p = 0; p < dir.Length; p += entrySize)
            {
                Entry entry = new Entry() { tag = dir.Substring(p, Leader.SizeOfFieldTag) };
                if (!int.TryParse(dir.Substring(p + Leader.SizeOfFieldTag, Leader.SizeOfFieldLength), out entry.length)
                    || !int.TryParse(dir.Substring(p + Leader.SizeOfFieldTag + Leader.SizeOfFieldLength, Leader.SizeOfFieldPosition), out entry.position))
                    throw new InvalidDataException("Invalid ISO/IEC 8211 directory");
                entries.Add(entry);
            }
            byte[] area = binaryReader.ReadBytes(Leader.RecordLength - Leader.BaseAddress);
            if (area.Length != Leader.RecordLength - Leader.BaseAddress)
                return false;
            foreach (Entry entry in entries)
            {
                // At lexical level 2 the field terminator is the UCS-2 character 001E (bytes 1E 00).
                int terminator = entry.tag == "ATTF" && AALL == 2 || entry.tag == "NATF" && NALL == 2 ? 2 : 1;
                int end = entry.position + entry.length;
                if (entry.length < terminator || end > area.Length || area[end - terminator] != FT || terminator == 2 && area[end - 1] != 0)
                    throw new InvalidDataException("Invalid ISO/IEC 8211 field " + entry.tag);
                byte[] value = area.Skip(entry.position).Take(entry.length - terminator).ToArray();
                if (fields.ContainsKey(entry.tag))
                {
                    if (!repeatedFields.Contains(entry.tag))
                        repeatedFields.Add(entry.tag);
                }
                else
                {
                    fields.Add(entry.tag, value);
                }
            }
            return true;
        }
    }
}
