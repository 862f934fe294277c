/*
 * Error record types raised while reading update files.
 */
using S57Lib.S57DocumentError;
using S57Lib.S57DocumentError.EmptyRef;
using S57Lib.S57DocumentError.VectorRecord;
using S57Lib.S57Objects;
using S57Lib.Toolkit;
using IHOTopo = S57Lib.S57Objects.IHOTopo;

namespace S57Lib.UpdateErrors
{
    public class FOrUnrelatedRecordFOID : OtherError
    {
        public Object.Feature.FRID FRIDPoint{ get; set; }
    }

    /// <summary>
    /// Update sets either VRID or FRID, matching the kind of record that carried the extra field,
    /// so the other one stays unset.
    /// </summary>
    public class UpdateRecordTooManyFields : CellError
    {
        public Object.Spatial.VRID VRID { get; set; }
        public Object.Feature.FRID FRID { get; set; }
        public string Field{ get; set; }
    }

}
