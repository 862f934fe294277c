/*
 * Formats a DSSI/NOFA mismatch from DSSIValue and ActualValue, rebuilt on every read.
 */
namespace S57Lib.S57DocumentError.RecordCount
{
    public class RecordCountNOFA : RecordCount
    {
        public override string XmlMessage => $"Value {DSSIValue} for DSSI/NOFA doesn't match actual count of {ActualValue}.";
    }
}
