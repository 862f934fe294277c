using System.Collections.Generic;
using System.IO;
using System.Text;

namespace S57Lib.Types.Field
{
    /// <summary>
    /// Reads ISO/IEC 8211 terminated units from a stream; both throw EndOfStreamException when the
    /// stream ends first.
    /// </summary>
    public static class Reader
    {
        /// <summary>
        /// Reads to the unit terminator (0x1F), which is consumed and not returned.
        /// </summary>
        public static string ReadString(BinaryReader binaryReader)
        {
            return Encoding.Latin1.GetString(ReadTo(binaryReader, 0x1F));
        }

        /// <summary>
        /// Reads to the field terminator (0x1E), which is consumed and not returned.
        /// </summary>
        public static byte[] ReadByteArrayFt(BinaryReader binaryReader)
        {
            return ReadTo(binaryReader, 0x1E);
        }

        private static byte[] ReadTo(BinaryReader binaryReader, byte terminator)
        {
            List<byte> bytes = new List<byte>();
            byte b;
            while ((b = binaryReader.ReadByte()) != terminator)
            {
                bytes.Add(b);
            }
            return bytes.ToArray();
        }
    }
}
