/*
 * Warns when TXTDSC and NTXTDS are both known and hold the same value. All members are constant.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class TxtdscNtxtdsEqual : Error
    {
        public override string No => "521d";
        /// <summary>
        /// A TXTDSC and NTXTDS holding identical text are reported; a pair where either value is
        /// unknown is not.
        /// </summary>
        public override string Descripton => @"For each feature object where TXTDSC and NTXTDS are Known l AND are Equal.";
        public override string Message => "Values for TXTDSC and NTXTDS are identical.";
        public override string XmlMessage => "TXTDSC and NTXTDS are the equal.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 521d
S-57 ENC Product Specification, Ed. 2.0, § 3.11.1";

        public override string Solution => "Ensure that national language attributes are populated with the correct values.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;
    }
}
