/*
 * Reports a slave lacking the PEREND its master has, reusing SlaveTimeAfterMaster otherwise.
 */
namespace S57Lib.S57ObjectError
{
    public class SlaveMissingPerend : SlaveTimeAfterMaster
    {
        public override string PdfNo => "1795f";

        public override string XmlMessage => "Master has a value encoded for PEREND, but PEREND is not encoded for the slave.";
    }
}
