/*
 * Describes an attribute finding for a C_AGGR where the ORIENT of its RECTRC and its NAVLNE
 * disagree. Unlike the constant-only errors, it carries the two orientation values, and XmlMessage
 * reads and formats them with Direction.Format on every access.
 */
using S57Lib.Errors;
using S57Lib.Geomery;

namespace S57Lib.S57ObjectError.C_AGGR
{
    public class RectrcNavlneOrientMismatch : Error
    {
        public override string No => "1683";
        public override string Descripton => "For each C_AGGR collection object with a single instance of both NAVLNE and RECTRC AND the ORIENT value of the RECTRC feature object is more than 3 degrees Greater than OR Less than the value (or reciprocal value) of the ORIENT value of the NAVLNE feature object.";
        public override string Message => "RECTRC and NAVLNE objects as part of a C_AGGR do not have consistent values of ORIENT.";
        public override string XmlMessage => $"The values of ORIENT for RECTRC, {Direction.Format(RectrcOreint)}, and NAVLNE, {Direction.Format(NavlneOreint)}, related via C_AGGR, do not match.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.1.2";
        public override string Solution => "Amend values of ORIENT to agree for RECTRC or NAVLNE.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Attribute;
        /// <summary>
        /// Both values are set only from within this assembly and default to 0, so a caller must
        /// assign them before XmlMessage is read, or the message formats 0 instead of the real
        /// ORIENT.
        /// </summary>
        internal double RectrcOreint { get; set; }
        internal double NavlneOreint { get; set; }
    }
}
