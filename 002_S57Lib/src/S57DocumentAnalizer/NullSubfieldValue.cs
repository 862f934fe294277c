/*
 * Scans every FRID record and adds a NullSubfieldValue error for each one whose GRUP is 255. The
 * error names field FRID, subfield GRUP and the record's RCNM and RCID. Analize always returns
 * true.
 */
using S57Lib.Object.Feature;
using S57Lib.S57DocumentError;

namespace S57Lib.S57DocumentAnalizer
{
    public class NullSubfieldValue : DocumentAnalizer
    {
        public NullSubfieldValue(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize()
        {
            foreach (FRID frid in S57Tree.FRIDS.Values)
            {
                if (frid.GRUP == 255)
                {
                    S57Tree.Errors.Add(new S57Lib.S57DocumentError.NullSubfieldValue() { RCNM = frid.RCNM, RCID = frid.RCID, Field = "FRID", Subfield = "GRUP" });
                }
            }
            return true;
        }
    }
}
