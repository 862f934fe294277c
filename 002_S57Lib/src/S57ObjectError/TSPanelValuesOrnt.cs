/*
 * Warns when a TS_TSP orientation value is not an integer from 000 to 360. Every member is
 * constant.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;

namespace S57Lib.S57ObjectError
{
    public class TSPanelValuesOrnt : Error
    {
        public override string No => "543e";
        /// <summary>
        /// Both ends are included, so 000 and 360 pass, while 361 or a fractional value such as
        /// 45.5 is reported.
        /// </summary>
        public override string Descripton => @"For each TS_TSP attribute where at least one tide stream orientation value is Not an integer between 000 and 360.";
        public override string Message => "Invalid value of tide stream orientation.";
        public override string XmlMessage => @"TS_TSP orientation values are not between ""000"" and ""360"".";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 543e
S-57 Appendix A, ch. 2 (code 159)";

        public override string Solution => "Modify the tide stream orientation value (must be between 0 and 360).";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;
    }
}
