/*
 * Reports a DSSI/NOCN mismatch; DSSIValue 5 and ActualValue 3 give "Value 5 … of 3".
 */
namespace S57Lib.S57DocumentError.RecordCount
{
    public class RecordCountNOCN : RecordCount
    {
        public override string XmlMessage => $"Value {DSSIValue} for DSSI/NOCN doesn't match actual count of {ActualValue}.";
    }
}
