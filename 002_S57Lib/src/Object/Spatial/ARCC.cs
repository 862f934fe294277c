using System.Collections;
using System.Collections.Generic;

namespace S57Lib.Object.Spatial
{
    /// <summary>
    /// Arc/curve definition field: ATYP, SURF, ORDR b11, RESO b14. Prohibited in an ENC; read so that
    /// the AR2D/EL2D/CT2D fields that follow have an owner.
    /// </summary>
    public class ARCC
    {
        public ARCC(IEnumerator i)
        {
            ATYP = ArrayReader.ReadByte(i);
            SURF = ArrayReader.ReadByte(i);
            ORDR = ArrayReader.ReadByte(i);
            RESO = ArrayReader.ReadUInt(i);
        }

        /// <summary>Arc/curve type</summary>
        public byte ATYP { get; set; }
        /// <summary>Construction surface</summary>
        public byte SURF { get; set; }
        /// <summary>Curve order</summary>
        public byte ORDR { get; set; }
        /// <summary>Interpolated point resolution</summary>
        public uint RESO { get; set; }

        public List<AR2D> AR2DS { get; set; }
        public List<EL2D> EL2DS { get; set; }
        public List<CT2D> CT2DS { get; set; }
    }
}
