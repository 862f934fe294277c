/*
 * Reports a DSSI/NOLR mismatch; DSSIValue 0 and ActualValue 1 print as given.
 */
namespace S57Lib.S57DocumentError.RecordCount
{
    public class RecordCountNOLR : RecordCount
    {
        public override string XmlMessage => $"Value {DSSIValue} for DSSI/NOLR doesn't match actual count of {ActualValue}.";
    }
}
