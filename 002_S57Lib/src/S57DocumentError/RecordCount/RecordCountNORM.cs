/*
 * Formats a record-count mismatch from DSSIValue and ActualValue, recomputed on every access.
 */
namespace S57Lib.S57DocumentError.RecordCount
{
    public class RecordCountNORM : RecordCount
    {
        public override string XmlMessage => $"Value {DSSIValue} for DSSI/NOMR doesn't match actual count of {ActualValue}.";
    }
}
