
/*
 * Reads one Ddr descriptive entry: a Control part, then a name string, then an ArrayDescriptor, in
 * that order from the same reader. Read returns false as soon as Control or ArrayDescriptor fails,
 * so after a failure Name may be unset.
 */
namespace S57Lib.Types.Field.Descriptive
{
    public class DdrDescriptive : IDescriptive
    {
        private Control control = new Control();
        private ArrayDescriptor arrayDescriptor = new ArrayDescriptor();
        private string name;
        private string data;

        public string Name
        {
            get
            {
                return name;
            }
        }
        public string Data
        {
            get
            {
                return data;
            }
        }

        public ArrayDescriptor ArrayDescriptor
        {
            get
            {
                return arrayDescriptor;
            }
        }

        public bool Read(BinaryReader binaryReader)
        {
            if (!control.Read(binaryReader))
                return false;
            // The name is read between the two parts, so the reader must sit just past the Control
            // data at this point.
            name = Reader.ReadString(binaryReader);
            if (!arrayDescriptor.Read(binaryReader))
                return false;
            return true;
        }
    }
}
