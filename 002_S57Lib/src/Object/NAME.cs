using System;
using System.Collections;

namespace S57Lib.Object
{
    /// <summary>
    /// Record name B(40): RCNM b11 + RCID b14. Equal when both parts are equal; ordered by RCNM, then
    /// RCID.
    /// </summary>
    public class NAME : IComparable<NAME>
    {
        public NAME() { }

        public NAME(IEnumerator i)
        {
            RCNM = (RCNM)ArrayReader.ReadByte(i);
            RCID = ArrayReader.ReadUInt(i);
        }

        public RCNM RCNM { get; set; }
        public uint RCID { get; set; }

        public int CompareTo(NAME other)
        {
            if (other is null) return 1;
            int c = RCNM.CompareTo(other.RCNM);
            return c != 0 ? c : RCID.CompareTo(other.RCID);
        }

        public override bool Equals(object obj) => obj is NAME n && n.RCNM == RCNM && n.RCID == RCID;

        public override int GetHashCode() => HashCode.Combine(RCNM, RCID);

        public override string ToString() => $"RCNM {RCNM} RCID {RCID}";
    }
}
