/*
 * Reports a DSSI/NOED mismatch; 8 stored against 6 counted prints both numbers.
 */
namespace S57Lib.S57DocumentError.RecordCount
{
    public class RecordCountNOED : RecordCount
    {
        public override string XmlMessage => $"Value {DSSIValue} for DSSI/NOED doesn't match actual count of {ActualValue}.";
    }
}
