/*
 * Reports a slave lacking the PERSTA its master has, reusing SlaveTimeBeforeMaster otherwise.
 */
namespace S57Lib.S57ObjectError
{
    public class SlaveMissingPersta : SlaveTimeBeforeMaster
    {
        public override string PdfNo => "1795d";

        public override string XmlMessage => "Master has a value encoded for PERSTA, but PERSTA is not encoded for the slave.";

    }
}
