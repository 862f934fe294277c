using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using S57Lib.Errors;
using S57Lib.S57DocumentError;

namespace S57Lib.Object
{
    /// <summary>
    /// Reads S-57 binary subfields (ISO/IEC 8211) from a field's bytes: bn little-endian integers,
    /// A() texts ended by the unit terminator 0x1F, UCS-2 texts at lexical level 2. Every read moves
    /// the enumerator first and then takes Current, and throws when the bytes run out.
    /// </summary>
    public static class ArrayReader
    {
        public const byte UT = 0x1F;

        public static byte ReadByte(IEnumerator i)
        {
            if (!i.MoveNext())
            {
                throw new EndOfStreamException();
            }
            return (byte)i.Current;
        }

        /// <summary>b12</summary>
        public static ushort ReadUShort(IEnumerator i) => (ushort)(ReadByte(i) | ReadByte(i) << 8);

        /// <summary>b14</summary>
        public static uint ReadUInt(IEnumerator i) => ReadUShort(i) | (uint)ReadUShort(i) << 16;

        /// <summary>b24</summary>
        public static int ReadInt(IEnumerator i) => (int)ReadUInt(i);

        /// <summary>
        /// Reads to the unit terminator (lexical level 0 or 1, ISO 8859-1). False when the bytes end
        /// before a terminator; value then holds what was read.
        /// </summary>
        public static bool ReadString(IEnumerator i, out string value)
        {
            List<byte> bytes = new List<byte>();
            while (i.MoveNext())
            {
                byte b = (byte)i.Current;
                if (b == UT)
                {
                    value = Encoding.Latin1.GetString(bytes.ToArray());
                    return true;
                }
                bytes.Add(b);
            }
            value = Encoding.Latin1.GetString(bytes.ToArray());
            return false;
        }

        /// <summary>
        /// Reads an A() text; a missing unit terminator is reported as MissingUnitTerminator of the
        /// record rcnm/rcid and the text read so far is returned.
        /// </summary>
        internal static string ReadText(IEnumerator i, RCNM rcnm, uint rcid, string field, string subField, Action<Error> report)
        {
            if (!ReadString(i, out string value))
            {
                report(new MissingUnitTerminator() { RCNM = rcnm, RCID = rcid, Field = field, SubField = subField });
            }
            return value;
        }

        /// <summary>
        /// Reads a fixed-width text A(len). False when fewer than len bytes are left.
        /// </summary>
        public static bool ReadString(IEnumerator i, int len, out string value)
        {
            byte[] bytes = new byte[len];
            for (int n = 0; n < len; n++)
            {
                if (!i.MoveNext())
                {
                    value = Encoding.Latin1.GetString(bytes, 0, n);
                    return false;
                }
                bytes[n] = (byte)i.Current;
            }
            value = Encoding.Latin1.GetString(bytes);
            return true;
        }

        /// <summary>
        /// Reads a UCS-2 text (lexical level 2) to the two-byte unit terminator 0x001F, or to the end of
        /// the bytes.
        /// </summary>
        public static string ReadUnicodeString(IEnumerator i)
        {
            StringBuilder sb = new StringBuilder();
            while (i.MoveNext())
            {
                byte lo = (byte)i.Current;
                if (!i.MoveNext())
                {
                    break;
                }
                char c = (char)(lo | (byte)i.Current << 8);
                if (c == UT)
                {
                    break;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// A coordinate: b24 divided by the coordinate multiplication factor.
        /// </summary>
        public static double ReadLL(IEnumerator i, uint COMF) => ReadInt(i) / (double)COMF;

        /// <summary>
        /// A sounding: b24 divided by the 3-D (sounding) multiplication factor.
        /// </summary>
        public static double ReadH(IEnumerator i, uint SOMF) => ReadInt(i) / (double)SOMF;

        /// <summary>
        /// Debug dump of the next count bytes (fewer if the bytes end).
        /// </summary>
        public static void PrintArr(IEnumerator i, int count)
        {
            StringBuilder sb = new StringBuilder();
            for (int n = 0; n < count && i.MoveNext(); n++)
            {
                sb.Append(((byte)i.Current).ToString("X2")).Append(' ');
            }
            Debug.WriteLine(sb.ToString());
        }
    }
}
