/*
 * Reads one VRPC entry from a byte enumerator in a fixed order: one byte cast to VPUI, then the
 * two unsigned shorts VPIX and NVPT.
 */
using System.Collections;

namespace S57Lib.Object.Spatial
{
  public class VRPC
  {
    public VRPC(IEnumerator i)
    {
      this.VPUI = (VPUI)ArrayReader.ReadByte(i);
      VPIX = ArrayReader.ReadUShort(i);
      NVPT = ArrayReader.ReadUShort(i);
    }

    public VPUI VPUI { get; set; }
    public ushort VPIX { get; set; }
    public ushort NVPT { get; set; }

    public override string ToString()
    {
      return string.Format("VPUI {0} VPIX {1} NVPT {2}", VPUI, VPIX, NVPT);
    }
  }
}
