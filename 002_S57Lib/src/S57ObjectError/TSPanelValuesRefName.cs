/*
 * Reports a TS_TSP whose second value, the reference station name, is missing or holds
 * non-alphabetic characters. All members are constant.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;

namespace S57Lib.S57ObjectError
{
    public class TSPanelValuesRefName : Error
    {
        public override string No => "543c";
        /// <summary>
        /// Unlike the identifier check, a missing value counts here, and digits fail too, so a name
        /// such as "Station2" is reported.
        /// </summary>
        public override string Descripton => "For each TS_TSP attribute where the second value is Not Present OR is Not alphabetic.";
        public override string Message => "The name of the reference station is not encoded or contains non alphabetic characters.";

        public override string XmlMessage => @"TS_TSP reference station name is empty or contains non-alphabetic characters.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 543c
S-57 Appendix A, ch. 2 (code 159)";

        public override string Solution => "Encode or Modify the name of the reference station.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;
    }
}
