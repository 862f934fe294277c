using System.Collections;

namespace S57Lib.Object.Feature
{
    public class NATFL2
    {
        /// <summary>
        /// Unlike NATF, the value comes from ReadUnicodeString and no terminator error is reported
        /// here.
        /// </summary>
        public NATFL2(IEnumerator i)
        {
            ATTL = ArrayReader.ReadUShort(i);
            ATVL = ArrayReader.ReadUnicodeString(i);
        }
        /// <summary>
        /// Attribute type label (2 byte)
        /// </summary>
        public ushort ATTL { get; set; }
        /// <summary>
        /// Attribute value (unlimited)
        /// </summary>
        public string ATVL { get; set; }

        public override string ToString() { return $"ATTL {ATTL} ATVL {ATVL}"; }
    }
}
