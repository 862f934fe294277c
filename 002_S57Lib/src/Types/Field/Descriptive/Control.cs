using System.IO;
using System.Text;

namespace S57Lib.Types.Field.Descriptive
{
    /// <summary>
    /// The nine field controls of a data descriptive field: data structure code (0 elementary,
    /// 1 vector, 2 array), data type code (0 character, 1 implicit point, 5 binary, 6 mixed), "00",
    /// printable graphics ";&amp;" and the truncated escape sequence (3).
    /// </summary>
    public class Control
    {
        public DataStructureCode DataStructureCode { get; private set; }
        public DataTypeCode DataTypeCode { get; private set; }
        public string TruncatedEscapeSequence { get; private set; }

        public bool Read(BinaryReader binaryReader)
        {
            string s = Encoding.Latin1.GetString(binaryReader.ReadBytes(9));
            if (s.Length != 9 || s[0] < '0' || s[0] > '2' || "0156".IndexOf(s[1]) < 0 || s.Substring(2, 4) != "00;&")
                return false;
            DataStructureCode = (DataStructureCode)(s[0] - '0');
            DataTypeCode = (DataTypeCode)(s[1] - '0');
            TruncatedEscapeSequence = s.Substring(6, 3);
            return true;
        }
    }
}
