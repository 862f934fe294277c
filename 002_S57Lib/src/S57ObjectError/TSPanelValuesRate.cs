/*
 * Warns when a TS_TSP rate value is not a decimal between 0.0 and 20.0. All members are constant.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class TSPanelValuesRate : Error
    {
        public override string No => "543f";
        /// <summary>
        /// A rate of 20.0 is within the stated range, while 20.5 or a negative rate falls outside
        /// it and is reported.
        /// </summary>
        public override string Descripton => @"For each TS_TSP attribute where at least one tide stream rate value is Not a floating value between 0.0 and 20.0.";
        public override string Message => "Invalid value of tide stream rate.";
        /// <summary>
        /// Doubled quotes in this verbatim string produce plain quote marks around 0.0 and 20.0.
        /// </summary>
        public override string XmlMessage => @"TS_TSP rate values are not between ""0.0"" and ""20.0"".";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 543f
S-57 Appendix A, ch. 2 (code 159)";

        public override string Solution => "Modify the tide stream rate value (should be between 0.0 and 20.0).";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;
    }
}
