using System.Collections;

namespace S57Lib.Object.Feature
{
    public class NATF
    {
        /// <summary>
        /// fRID is used only to tie a decoding error to the record being read.
        /// </summary>
        public NATF(IEnumerator i, FRID fRID)
        {
            ATTL = ArrayReader.ReadUShort(i);
            // Without a terminator, whatever ReadString produced is still stored and an error is
            // logged on the record instead of thrown, so parsing continues.
            if (ArrayReader.ReadString(i, out var sss))
            {
                ATVL = sss;
            }
            else
            {
                ATVL = sss;
                fRID.Errors.Add(new S57DocumentError.MissingUnitTerminator()
                {
                    RCNM = fRID.RCNM,
                    RCID = fRID.RCID,
                    Field = "NATF",
                    SubField = "ATVL",
                });
            }
        }
        /// <summary>
        /// Attribute type label (2 byte)
        /// </summary>
        public ushort ATTL { get; set; }
        /// <summary>
        /// Attribute value (44 byte max)
        /// </summary>
        public string ATVL { get; set; }

        public override string ToString() { return $"ATTL {ATTL} ATVL {ATVL}"; }
    }
}
