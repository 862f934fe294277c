/*
 * Variant 47b of the sector check, reported when SECTR2 is set but SECTR1 is missing or equal to
 * it.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SECTR
{
    public class SECTR1 : Sectr1Sectr2
    {
        public SECTR1()
        {
            // Uses the base class name as the title, so this report groups with SECTR2 under the
            // combined check 47.
            SpecialTitle = nameof(Sectr1Sectr2);
        }

        public override string PdfNo => "47b";

        public override string Descripton =>
            "For each LIGHTS or RTPBCN " +
            "feature object where SECTR2 is notNull AND SECTR1 is Null OR is Equal to SECTR2. (0 and 360 must be treated as the same value.)";

        public override string Message => "SECTR1 not populated with a valid value, must not be the same as SECTR2.";

        public override string Solution => "Populate SECTR1 with a valid value.";
    }
}
