/*
 * Reports S-58 check 1530: a feature repeats the SOUACC of the M_QUAL meta object that covers it,
 * or gives a SOUACC equivalent to that object's CATZOC. All texts are fixed, so the class holds no
 * state.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class CatzocSouacc : Error
    {
        public override string No => "1530";

        public override string Descripton => "For each feature object COVERED_BY a M_QUAL meta object where SOUACC is Known AND the value of SOUACC is Equal to the SOUACC OR is equivalent to the CATZOC values of the M_QUAL meta object.";

        public override string Message => "SOUACC value of a feature object is equal to the SOUACC value or equivalent to the value of CATZOC of the M_QUAL object it lies within.";

        public override string XmlMessage => "Value of SOUACC is equivalent to the CATZOC of the covering M_QUAL.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1530\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.3.1 and 2.2.3.4";

        /// <summary>
        /// The fix is removal, because the covering M_QUAL already supplies the value.
        /// </summary>
        public override string Solution => "Remove unnecessary value of SOUACC from feature object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Metadata;
    }
}
