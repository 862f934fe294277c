/*
 * Variant 47a, reported when SECTR1 is set but SECTR2 is missing or equal to it, with 0 and 360
 * counting as the same value.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SECTR
{
    public class SECTR2 : Sectr1Sectr2
    {
        public SECTR2()
        {
            // Shares the Sectr1Sectr2 title with SECTR1, so both appear under the combined check
            // 47.
            SpecialTitle = nameof(Sectr1Sectr2);
        }

        public override string PdfNo => "47a";

        public override string Descripton =>
            "For each LIGHTS or RTPBCN" +
            " feature object where SECTR1 is notNull AND SECTR2 is Null OR is Equal to SECTR1. (0 and 360 must be treated as the same value.)";

        public override string Message => "SECTR2 not populated with a valid value, must not be the same as SECTR1.";

        public override string Solution => "Populate SECTR1 with a valid value.";
    }
}
