/*
 * Check 1774c is the DRGARE variant where DRVAL2 is absent, and it compares VALSOU against DRVAL1
 * instead.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.UWTROC
{
    public class UwtrocExpsou3Drgare2 : UwtrocExpsou3Drgare
    {
        public UwtrocExpsou3Drgare2()
        {
            SpecialTitle = "UwtrocExpsou3Drgare";
        }
        public override string PdfNo => "1774c";
        /// <summary>
        /// With only DRVAL1 = 6 present, VALSOU 6 or 4 matches and VALSOU 7 does not.
        /// </summary>
        public override string Descripton => "For each UWTROC feature object where VALSOU is Known AND EXSPOU is Equal to 3" +
                                    " (deeper than the range of depth of the surrounding depth area) AND" +
                                    " VALSOU is Less than or equal to the DRVAL1 of the DRGARE feature object" +
                                    " it is COVERED_BY AND DRVAL2 is not Present.";

        public override string Message => "UWTROC object with EXPSOU= 3 (deeper than the range of depth of the surrounding depth " +
                                    "area) and with a VALSOU value less than or equal to the DRVAL1 of the underlying DRGARE object " +
                                    "when only DRVAL1 is populated.";

        /// <summary>
        /// Unlike check 1774b, Solution here suggests EXPSOU 2 (shoaler) rather than removing
        /// EXPSOU or setting it to 1.
        /// </summary>
        public override string Solution => "Amend EXPSOU = 2 (shoaler than the range of depth of the surrounding depth area) for UWTROC object.";
    }
}
