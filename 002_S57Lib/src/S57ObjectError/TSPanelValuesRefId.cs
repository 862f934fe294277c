/*
 * Warns when the first TS_TSP value, the reference station identifier, is present but holds
 * non-alphanumeric characters. All members are constant.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;

namespace S57Lib.S57ObjectError
{
    public class TSPanelValuesRefId : Error
    {
        public override string No => "543b";
        /// <summary>
        /// An absent identifier is outside this rule, which requires the value to be Present before
        /// testing its characters.
        /// </summary>
        public override string Descripton => "For each TS_TSP attribute where the first value is Present AND is Not alphanumerical.";

        public override string Message => "The reference station identifier is not encoded or contains non-alphanumerical characters.";

        public override string XmlMessage => @"TS_TSP reference station identifier contains non-alphanumeric characters.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 543b
S-57 Appendix A, ch. 2 (code 159)";

        public override string Solution => "Modify the reference station identifier to an alphanumeric value.";

        /// <summary>
        /// Classified as Cat.W, while the station name check that sits beside it uses Cat.E.
        /// </summary>
        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;
    }
}
