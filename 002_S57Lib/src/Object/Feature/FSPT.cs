using System.Collections;

namespace S57Lib.Object.Feature
{
    /// <summary>
    /// One feature to spatial record pointer: *NAME B(40), ORNT, USAG, MASK b11.
    /// </summary>
    public class FSPT
    {
        public FSPT(IEnumerator i)
        {
            NAME = new NAME(i);
            ORNT = (ORNT)ArrayReader.ReadByte(i);
            USAG = (USAG)ArrayReader.ReadByte(i);
            MASK = (MASK)ArrayReader.ReadByte(i);
        }

        public NAME NAME { get; set; }
        public ORNT ORNT { get; set; }
        public USAG USAG { get; set; }
        public MASK MASK { get; set; }

        public override string ToString() => $"RCNM {(int)NAME.RCNM} RCID {NAME.RCID} ORNT {ORNT} USAG {USAG} MASK {MASK}";
    }
}
