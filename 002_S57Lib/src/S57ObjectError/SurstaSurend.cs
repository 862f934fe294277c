/*
 * Reports a feature whose survey end precedes its survey start. The message text and
 * classification values are all constant.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class SurstaSurend : Error
    {
        public override string No => "97";
        /// <summary>
        /// Equal SURSTA and SUREND values pass, because the test is strictly Less than.
        /// </summary>
        public override string Descripton => "For each feature object where SUREND and SURSTA are Known AND SUREND is Less than SURSTA.";
        public override string Message => "SUREND less than SURSTA.";
        public override string XmlMessage => "SUREND occurs before SURSTA.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 97";

        public override string Solution => "Ensure SURSTA is earlier than SUREND.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Attribute;
    }
}
