using System.Collections;

namespace S57Lib.Object.Feature
{
    /// <summary>
    /// One feature attribute: *ATTL b12, ATVL A (lexical level AALL).
    /// </summary>
    public class ATTF
    {
        /// <summary>
        /// A value without unit terminator is kept and reported on the record.
        /// </summary>
        public ATTF(IEnumerator i, FRID fRID)
        {
            ATTL = ArrayReader.ReadUShort(i);
            ATVL = ArrayReader.ReadText(i, fRID.RCNM, fRID.RCID, nameof(ATTF), nameof(ATVL), fRID.Errors.Add);
        }

        /// <summary>Attribute label (code)</summary>
        public ushort ATTL { get; set; }
        /// <summary>Attribute value</summary>
        public string ATVL { get; set; }

        public override string ToString() => $"ATTL {ATTL} ATVL {ATVL}";
    }
}
