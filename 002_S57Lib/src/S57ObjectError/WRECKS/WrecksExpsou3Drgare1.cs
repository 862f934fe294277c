/*
 * Variant 1661b of WrecksExpsou3Drgare: sets its PdfNo, a description for DRGARE areas where both
 * DRVAL1 and DRVAL2 are Known, and a matching message, and inherits every other member.
 */
namespace S57Lib.S57ObjectError.WRECKS
{
    public class WrecksExpsou3Drgare1 : WrecksExpsou3Drgare
    {
        public override string PdfNo { get { return "1661b"; } }
        public override string Descripton { get { return "For each WRECKS feature object where EXPSOU is Equal to 3 (deeper than the range of depth of the surrounding depth area) AND VALSOU is Less than or equal to the DRVAL2 of the DRGARE feature object it OVERLAPS OR is COVERED_BY where DRVAL1 and DRVAL2 are Known."; } }
        public override string Message { get { return "WRECKS object where EXPSOU = 3 and VALSOU is less than DRVAL2 of the underlying DRGARE object."; } }
    }
}
