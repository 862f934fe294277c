/*
 * Line variant 93c: sets PdfNo and a description for WATLEV 4 or 5 lines that cross or lie within
 * a LNDARE, and inherits everything else from WatlevLndare.
 */
namespace S57Lib.S57ObjectError.WatlevLndare
{
    public class WatlevLndare3 : WatlevLndare
    {
        public override string PdfNo { get { return "93c"; } }
        public override string Descripton { get { return "For each feature object of geometric primitive line where WATLEV is Equal to 4 (covers and uncovers) OR 5 (awash) AND CROSSES OR is WITHIN a LNDARE feature object of geometric primitive area."; } }
    }
}
