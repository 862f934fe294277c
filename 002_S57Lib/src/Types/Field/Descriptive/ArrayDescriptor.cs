using System.IO;
using System.Text;

namespace S57Lib.Types.Field.Descriptive
{
    /// <summary>
    /// The array descriptor (subfield labels such as "*YCOO!XCOO", ended by UT) and the format
    /// controls (such as "(2b24)", ended by FT) of a data descriptive field.
    /// </summary>
    public class ArrayDescriptor
    {
        public string Labels { get; private set; }
        public string Formats { get; private set; }

        /// <summary>
        /// False when the format controls are not enclosed in parentheses.
        /// </summary>
        public bool Read(BinaryReader binaryReader)
        {
            Labels = Reader.ReadString(binaryReader);
            Formats = Encoding.Latin1.GetString(Reader.ReadByteArrayFt(binaryReader));
            return Formats.StartsWith('(') && Formats.EndsWith(')');
        }
    }
}
