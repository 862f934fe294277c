using System;
using System.Collections;

namespace S57Lib.Object
{
    /// <summary>
    /// Long name B(64): AGEN b12, FIDN b14, FIDS b12. Used as feature object identifier (FOID) and in
    /// feature to feature pointers (FFPT); equal when all three parts are equal.
    /// </summary>
    public class LNAM
    {
        public LNAM(IEnumerator i)
        {
            AGEN = ArrayReader.ReadUShort(i);
            FIDN = ArrayReader.ReadUInt(i);
            FIDS = ArrayReader.ReadUShort(i);
        }

        public ushort AGEN { get; set; }
        public uint FIDN { get; set; }
        public ushort FIDS { get; set; }

        public string ToStringCommaSeparated() => $"{AGEN},{FIDN},{FIDS}";

        public override bool Equals(object obj) => obj is LNAM l && l.AGEN == AGEN && l.FIDN == FIDN && l.FIDS == FIDS;

        public override int GetHashCode() => HashCode.Combine(AGEN, FIDN, FIDS);

        public override string ToString() => $"AGEN {AGEN} FIDN {FIDN} FIDS {FIDS}";
    }
}
