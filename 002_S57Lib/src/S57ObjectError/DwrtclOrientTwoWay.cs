/*
 * Reports S-58 check 1789a: a two-way DWRTCL, RECTRC or RCRTCL line whose digitised bearing strays
 * more than 5 degrees from ORIENT and from its reciprocal. Both bearings are kept for the XML
 * text.
 */
using S57Lib.Geomery;
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class DwrtclOrientTwoWay : Error
    {
        public override string No => "1789a";

        /// <summary>
        /// For example, ORIENT 90 accepts a bearing of 93 or 273 but reports a bearing of 100.
        /// </summary>
        public override string Descripton => "For each DWRTCL, RECTRC and RCRTCL feature object of geometric primitive line where ORIENT is notNull AND TRAFIC is Equal to 4 (twoway) AND the bearing of the line is more than 5 degrees Greater than OR Less than the value (or reciprocal value) of ORIENT.";

        public override string Message => "DWRTCL, RECTRC or RCRTCL where the orientation of the geometry is not consistent with the value of ORIENT.";

        /// <summary>
        /// Both bearings pass through Direction.Format. RealOreint is the digitised direction and
        /// Oreint is the ORIENT value.
        /// </summary>
        public override string XmlMessage => "The digitising direction " + Direction.Format(RealOreint) + " does not match that specified by ORIENT " + Direction.Format(Oreint) + " or its reciprocal.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1789a";

        public override string Solution => "Populate an appropriate value of ORIENT consistent with the geometry of the DWRTCL, RECTRC or RCRTCL object.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.Topology;

        internal double Oreint { get; set; }
        internal double RealOreint { get; set; }
    }
}
