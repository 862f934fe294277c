/*
 * Describes check 48 for M_SREL meta objects by supplying fixed texts and a classification on the
 * Error base. The class holds no comparison logic, and every member returns a constant.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.M_SREL
{
    public class Scval1Scval2 : Error
    {
        public override string No => "48";

        /// <summary>
        /// By this wording, SCVAL1 = 50000 with SCVAL2 = 20000 meets the condition. An unknown
        /// value on either attribute keeps the object out.
        /// </summary>
        public override string Descripton => "For each M_SREL meta object where SCVAL1 and SCVAL2 are Known " +
            "AND SCVAL2 is Less than SCVAL1.";

        public override string Message => "SCVAL2 is less than SCVAL1.";

        public override string XmlMessage => "The value of SCVAL2 is less than or equal to the value of SCVAL1.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 48";

        public override string Solution => "Amend values of SCVAL1 or SCVAL2 accordingly. The value of SCVAL2 " +
            "must be greater than SCVAL1.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Metadata;
    }
}
