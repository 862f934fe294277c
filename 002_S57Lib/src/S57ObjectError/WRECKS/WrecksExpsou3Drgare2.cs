/*
 * Variant 1661c of WrecksExpsou3Drgare: sets its PdfNo, a description for DRGARE areas whose
 * DRVAL2 is not Present so that DRVAL1 is compared, and a matching message.
 */
namespace S57Lib.S57ObjectError.WRECKS
{
    public class WrecksExpsou3Drgare2 : WrecksExpsou3Drgare
    {
        public override string PdfNo { get { return "1661c"; } }
        public override string Descripton { get { return "For each WRECKS feature object where EXPPOU is Equal to 3 (deeper than the range of depth of the surrounding depth area) AND VALSOU is Less than or equal to the DRVAL1 of the DRGARE feature object it OVERLAPS OR is COVERED_BY where DRVAL2 is not Present."; } }
        public override string Message { get { return "WRECKS object where EXPSOU= 3 and VALSOU is less than DRVAL1 of the underlying DRGARE object where only DRVAL1 is populated."; } }
    }
}
