/*
 * Reports a TS_TSP string whose comma count differs from 28. All members are constant.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class TSPanelValuesCommas : Error
    {
        public override string No => "543a";
        /// <summary>
        /// Twenty-eight commas split the string into 29 values, which the other TS_TSP errors here
        /// refer to by position (first, second, third).
        /// </summary>
        public override string Descripton => "For each TS_TSP attribute that does not contain 28 commas.";

        public override string Message => "Attribute TS_TSP does not conform to expected coded string.";

        public override string XmlMessage => @"TS_TSP string does not contain exactly 28 commas.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 543a
S-57 Appendix A, ch. 2 (code 159)";

        public override string Solution => "Modify TS_TSP to comply with the coded string format.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;
    }
}
