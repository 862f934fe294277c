using System.Collections;

namespace S57Lib.Object.Spatial
{
    /// <summary>
    /// One vector record attribute: *ATTL b12, ATVL A.
    /// </summary>
    public class ATTV
    {
        /// <summary>
        /// A value without unit terminator is kept and reported on the record.
        /// </summary>
        public ATTV(IEnumerator i, VRID vRID)
        {
            ATTL = ArrayReader.ReadUShort(i);
            ATVL = ArrayReader.ReadText(i, vRID.RCNM, vRID.RCID, nameof(ATTV), nameof(ATVL), vRID.Errors.Add);
        }

        /// <summary>Attribute label (code)</summary>
        public ushort ATTL { get; set; }
        /// <summary>Attribute value</summary>
        public string ATVL { get; set; }

        public override string ToString() => $"ATTL {ATTL} ATVL {ATVL}";
    }
}
