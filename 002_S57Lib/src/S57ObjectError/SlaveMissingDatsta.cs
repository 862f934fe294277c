/*
 * Reports a slave lacking the DATSTA its master has, reusing SlaveTimeBeforeMaster otherwise.
 */
namespace S57Lib.S57ObjectError
{
    public class SlaveMissingDatsta : SlaveTimeBeforeMaster
    {
        public override string PdfNo => "1795c";
        public override string XmlMessage => "Master has a value encoded for DATSTA, but DATSTA is not encoded for the slave.";
    }
}
