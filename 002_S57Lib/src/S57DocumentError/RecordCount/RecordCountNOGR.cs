/*
 * Reports a DSSI/NOGR mismatch; stored 4 and counted 2 appear in that order.
 */
namespace S57Lib.S57DocumentError.RecordCount
{
    public class RecordCountNOGR : RecordCount
    {
        public override string XmlMessage => $"Value {DSSIValue} for DSSI/NOGR doesn't match actual count of {ActualValue}.";
    }
}
