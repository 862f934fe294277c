/*
 * Reports S-58 check 46: DATEND and DATSTA are both known and DATEND is not after DATSTA. All
 * texts are fixed.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class DatstaDatend : Error
    {
        public override string No => "46";

        /// <summary>
        /// Equal dates also fail. For example, DATSTA and DATEND both set to 20200101 is reported.
        /// </summary>
        public override string Descripton => "For each feature object where DATEND and DATSTA are Known AND DATEND is Less than or equal to DATSTA.";

        public override string Message => "DATEND is less than or equal to DATSTA.";

        public override string XmlMessage => "DATEND does not occur after DATSTA.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 46";

        public override string Solution => "Amend values of DATEND or DATSTA accordingly.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;
    }
}
