using System.Collections;

namespace S57Lib.Object.Feature
{
    public class FSPC
    {
        /// <summary>
        /// Reads one byte then two unsigned shorts, in that order, from the shared enumerator. The
        /// ushort values widen into the uint properties without loss.
        /// </summary>
        public FSPC(IEnumerator i)
        {
            FSUI = (FSUI)ArrayReader.ReadByte(i);
            FSIX = ArrayReader.ReadUShort(i);
            NSPT = ArrayReader.ReadUShort(i);
        }
        /// <summary>
        /// An UNII value which indicates that the line is connected to intersecting lines
        /// </summary>
        public FSUI FSUI { get; set; }
        /// <summary>
        /// Sequential index of the feature object - component edge record referenced by the feature object
        /// <br />When the feature object line geometry comprises many edge records (vectors), then more than one FSPC
        /// should exist, with an incremental FSIX value.
        /// </summary>
        public uint FSIX { get; set; }
        /// <summary>
        /// Number of (non - update) FSPT's which comprise the current feature object/edge record vector
        /// </summary>
        public uint NSPT { get; set; }

        public override string ToString() { return $"FSUI {FSUI} FSIX {FSIX} NSPT {NSPT}"; }
    }
}
