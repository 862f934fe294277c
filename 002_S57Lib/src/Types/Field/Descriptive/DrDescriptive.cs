
/*
 * Holds one Dr descriptive field as raw bytes read by Reader.ReadByteArrayFt. The IDescriptive
 * string Data throws NotSupportedException, so callers must use Data1 on this type.
 */
namespace S57Lib.Types.Field.Descriptive
{
    public class DrDescriptive : IDescriptive
    {
        private byte[] data;

        public byte[] Data1
        {
            get
            {
                return data;
            }
        }
        string IDescriptive.Data
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public bool Read(System.IO.BinaryReader binaryReader)
        {
            data = Reader.ReadByteArrayFt(binaryReader);
            return true;
        }
    }
}
