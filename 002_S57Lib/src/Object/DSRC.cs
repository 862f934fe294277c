/*
 * Reads RPID as a single byte from the enumerator, then passes the enumerator and 8 to
 * ArrayReader.PrintArr; the constructor assigns no other property.
 */
using System.Collections;

namespace S57Lib.Object
{
    public class DSRC
    {
        public DSRC(IEnumerator i)
        {
            RPID = ArrayReader.ReadByte(i);
            ArrayReader.PrintArr(i, 8);
        }
        public byte RPID { get; set; }
        public uint RYCO { get; set; }
        public uint RXCO { get; set; }
        public CURP CURP { get; set; }
        public uint FPMF { get; set; }
        public uint RXVL { get; set; }
        public uint RYVL { get; set; }
        public string COMT { get; set; }
    }
}
