/*
 * Reads CCUI as one byte, then CCIX and CCNC as unsigned 16-bit values, in that order from the
 * enumerator.
 */
using System.Collections;

namespace S57Lib.Object.Spatial
{
    public class SGCC
    {
        public SGCC(IEnumerator i)
        {
            // Casting the byte to the enum does not check that the value is a defined member.
            CCUI = (CCUI)ArrayReader.ReadByte(i);
            CCIX = ArrayReader.ReadUShort(i);
            CCNC = ArrayReader.ReadUShort(i);
        }
        public CCUI CCUI { get; set; }
        public ushort CCIX { get; set; }
        public ushort CCNC { get; set; }
        public override string ToString()
        {
            return $"CCUI {CCUI} CCIX {CCIX} CCNC {CCNC}";
        }
    }
}
