/*
 * Check 1774b is the DRGARE variant where both depth values are known, and it compares VALSOU
 * against DRVAL2.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.UWTROC
{
    public class UwtrocExpsou3Drgare1 : UwtrocExpsou3Drgare
    {
        public UwtrocExpsou3Drgare1()
        {
            // This repeats the title already set by the base constructor, which runs first, so the
            // value is unchanged.
            SpecialTitle = "UwtrocExpsou3Drgare";
        }
        /// <summary>
        /// PdfNo distinguishes this variant from 1774c, while No stays the shared sealed value.
        /// </summary>
        public override string PdfNo => "1774b";

        public override string Descripton => "For each UWTROC object where VALSOU is Known AND EXPSOU is Equal to 3 (deeper than the range" +
                                    " of depth of the surrounding depth area) AND VALSOU is Less than or equal to the DRVAL2 of the " +
                                    "DRGARE feature object it is COVERED_BY AND DRVAL1 and DRVAL2 are Known.";

        public override string Message => "UWTROC object with EXPSOU = 3 (deeper than the range of depth of the surrounding depth area)" +
                                    " and a VALSOU less than DRVAL2 of the underlying DRGARE object.";

        public override string Solution => "Remove EXPSOU or amend to EXPSOU = 1 (within the range of depth of the surrounding depth area) for UWTROC object.";
    }
}
