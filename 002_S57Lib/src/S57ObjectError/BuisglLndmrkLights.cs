/*
 * Describes one attribute finding for a building or landmark object that has a LIGHTS slave. Every
 * member returns a fixed string or enum value overridden from Error, so nothing needs setting
 * before use.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class BuisglLndmrkLights : Error
    {
        public override string No => "1781";
        public override string Descripton => "For each BUISGL or LNDMRK feature object which is part of a Master to Slave relationship AND references a LIGHTS feature object as slave AND CATLIT is Not equal to  6 (air obstruction light) OR 8 (flood light) OR 9 (strip light) AND FUNCTN does not contain value 33 (light support).";
        public override string Message => "BUISGL or LNDMRK object with a slave LIGHTS object without FUNCTN = 33 (light support)";
        /// <summary>
        /// The two literals are joined with +, so the single leading space of the second piece is
        /// what separates "strip light)" from "and".
        /// </summary>
        public override string XmlMessage => "BUISGL or LNDMRK has a LIGHTS slave where CATLIT is not equal to 6 (air obstruction light), 8 (flood light) or 9 (strip light)" +
                                             " and FUNCTN does not contain 33 (light support).";

        /// <summary>
        /// A verbatim string keeps its line break, so the two references come out on separate
        /// lines, and the second line starts with no indent.
        /// </summary>
        public override string XmlReference => @"S-58, Ed. 6.1.0, check 1781
S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.3.2";

        public override string Solution => "Set FUNCTN to 33 (light support) for BUISGL or LNDMRK object.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;
    }
}
