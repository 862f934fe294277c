/*
 * Formats a DSSI/NOIN mismatch, interpolating both count properties each time it is read.
 */
namespace S57Lib.S57DocumentError.RecordCount
{
    public class RecordCountNOIN : RecordCount
    {
        public override string XmlMessage => $"Value {DSSIValue} for DSSI/NOIN doesn't match actual count of {ActualValue}.";
    }
}
