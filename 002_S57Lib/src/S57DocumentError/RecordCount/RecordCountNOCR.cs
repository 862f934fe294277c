/*
 * Formats a DSSI/NOCR mismatch, reading DSSIValue and ActualValue on each access.
 */
namespace S57Lib.S57DocumentError.RecordCount
{
    public class RecordCountNOCR : RecordCount
    {
        public override string XmlMessage => $"Value {DSSIValue} for DSSI/NOCR doesn't match actual count of {ActualValue}.";
    }
}
