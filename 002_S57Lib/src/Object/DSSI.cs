using System.Collections;

namespace S57Lib.Object
{
    /// <summary>
    /// Data set structure information field (S-57 Ed 3.1, Part 3, 7.3.1.2): topology level, lexical
    /// levels of ATTF and NATF, and the number of records of each kind.
    /// </summary>
    public class DSSI
    {
        public DSSI(IEnumerator i)
        {
            DSTR = (DSTR)ArrayReader.ReadByte(i);
            AALL = ArrayReader.ReadByte(i);
            NALL = ArrayReader.ReadByte(i);
            NOMR = ArrayReader.ReadUInt(i);
            NOCR = ArrayReader.ReadUInt(i);
            NOGR = ArrayReader.ReadUInt(i);
            NOLR = ArrayReader.ReadUInt(i);
            NOIN = ArrayReader.ReadUInt(i);
            NOCN = ArrayReader.ReadUInt(i);
            NOED = ArrayReader.ReadUInt(i);
            NOFA = ArrayReader.ReadUInt(i);
        }

        public DSTR DSTR { get; set; }
        /// <summary>ATTF lexical level</summary>
        public byte AALL { get; set; }
        /// <summary>NATF lexical level</summary>
        public byte NALL { get; set; }
        /// <summary>Number of meta records</summary>
        public uint NOMR { get; set; }
        /// <summary>Number of cartographic records</summary>
        public uint NOCR { get; set; }
        /// <summary>Number of geo records</summary>
        public uint NOGR { get; set; }
        /// <summary>Number of collection records</summary>
        public uint NOLR { get; set; }
        /// <summary>Number of isolated node records</summary>
        public uint NOIN { get; set; }
        /// <summary>Number of connected node records</summary>
        public uint NOCN { get; set; }
        /// <summary>Number of edge records</summary>
        public uint NOED { get; set; }
        /// <summary>Number of face records</summary>
        public uint NOFA { get; set; }
    }
}
