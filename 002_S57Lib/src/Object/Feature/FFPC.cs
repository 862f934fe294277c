using System.Collections;

namespace S57Lib.Object.Feature

{
    public class FFPC
    {
        /// <summary>
        /// Reads one byte then two unsigned shorts from the shared enumerator, in that order, so
        /// the caller's position moves past this group. Casting the byte to FFUI never throws, even
        /// for a value the enum doesn't name.
        /// </summary>
        public FFPC(IEnumerator i)
        {
            FFUI = (FFUI)ArrayReader.ReadByte(i);
            FFIX = ArrayReader.ReadUShort(i);
            NFPT = ArrayReader.ReadUShort(i);
        }
        /// <summary>
        /// Indicates how the line is connected to intersecting lines
        /// <br />F-Free, I-Connected, L-Connected on left, R-Connected on right
        /// </summary>
        public FFUI FFUI { get; set; }
        /// <summary>
        /// Sequential index of the FFPC with the (parent) Feature in the FFPT refers to
        /// When the FFPC (feature part component)  of the (parent) Feature in the FFPT referes to many FFPC's ,
        /// then more than one FFPC should exist, with an incremental FFIX value.
        /// </summary>
        public ushort FFIX { get; set; }
        /// <summary>
        /// Number of (non update) FSPC's which comprise the current feature part
        /// </summary>
        public ushort NFPT { get; set; }

        public override string ToString() { return $"FFUI {FFUI} FFIX {FFIX} NFPT {NFPT}"; }
    }
}
