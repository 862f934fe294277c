/*
 * Reports a TS_TSP whose third value, the reference water level, is neither HW nor LW. Every
 * member is constant.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;

namespace S57Lib.S57ObjectError
{
    public class TSPanelValuesHWLW : Error
    {
        public override string No => "543d";
        /// <summary>
        /// So "HW" or "LW" in third place passes, and any other text there, such as "MSL", is
        /// reported.
        /// </summary>
        public override string Descripton => "For each TS_TSP attribute where the third value is Not equal to HW AND is Not equal to LW.";

        public override string Message => "Invalid reference water level.";

        /// <summary>
        /// The doubled quotes inside this verbatim literal become single quote characters, so the
        /// text shows "HW" and "LW" in quotes.
        /// </summary>
        public override string XmlMessage => @"TS_TSP water level is not ""HW"" or ""LW"".";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 543d
S-57 Appendix A, ch. 2 (code 159)";

        public override string Solution => "Modify the reference water level.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;
    }
}
