using System.Collections;

namespace S57Lib.Object.Feature
{
    /// <summary>
    /// One feature to feature object pointer: *LNAM B(64), RIND b11, COMT A.
    /// </summary>
    public class FFPT
    {
        public FFPT(IEnumerator i, FRID fRID)
        {
            LNAM = new LNAM(i);
            RIND = (RIND)ArrayReader.ReadByte(i);
            COMT = ArrayReader.ReadText(i, fRID.RCNM, fRID.RCID, nameof(FFPT), nameof(COMT), fRID.Errors.Add);
        }

        public LNAM LNAM { get; set; }
        public RIND RIND { get; set; }
        public string COMT { get; set; }

        public override string ToString() => $"LNAM {LNAM} RIND {RIND} COMT {COMT}";
    }
}
