/*
 * Reports a slave lacking the DATEND its master has, reusing SlaveTimeAfterMaster otherwise.
 */
namespace S57Lib.S57ObjectError
{
    public class SlaveMissingDatend : SlaveTimeAfterMaster
    {
        public override string PdfNo => "1795e";

        public override string XmlMessage => "Master has a value encoded for DATEND, but DATEND is not encoded for the slave.";
    }
}
