/*
 * Reads one vector record pointer by consuming bytes from the caller's enumerator in field order,
 * leaving it just past the pointer for the next read.
 */
using System.Collections;

namespace S57Lib.Object.Spatial
{
    /// <summary>
    /// One vector record pointer: *NAME B(40), ORNT, USAG, TOPI, MASK b11.
    /// </summary>
    public class VRPT
    {
        public VRPT(IEnumerator i)
        {
            NAME = new NAME(i);
            // Each byte is cast without a range check, so a code outside the enum is kept as its
            // plain number.
            ORNT = (ORNT)ArrayReader.ReadByte(i);
            USAG = (USAG)ArrayReader.ReadByte(i);
            TOPI = (TOPI)ArrayReader.ReadByte(i);
            MASK = (MASK)ArrayReader.ReadByte(i);
        }

        public NAME NAME { get; set; }
        public ORNT ORNT { get; set; }
        public USAG USAG { get; set; }
        public TOPI TOPI { get; set; }
        public MASK MASK { get; set; }

        /// <summary>
        /// RCNM prints as its number, e.g. 130 rather than VE.
        /// </summary>
        public override string ToString() => $"RCNM {(int)NAME.RCNM} RCID {NAME.RCID} ORNT {ORNT} USAG {USAG} TOPI {TOPI} MASK {MASK}";
    }
}
