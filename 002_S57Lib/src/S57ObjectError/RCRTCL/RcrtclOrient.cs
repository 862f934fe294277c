/*
 * Describes the report for a one-way RCRTCL whose ORIENT disagrees with the line's bearing. Every
 * text is a constant except XmlMessage, which is built on each read from the two angles a caller
 * stores in Present and Calculated.
 */
using S57Lib.Errors;
using S57Lib.Geomery;

namespace S57Lib.S57ObjectError.RCRTCL
{
    public class RcrtclOrient : Error
    {
        public override string No => "1696";

        public override string Descripton =>
            "For each RCRTCL feature object " +
            "where TRAFIC is Equal to 1 (inbound) OR 2 (outbound) OR 3 (one-way) " +
            "AND the bearing of the line is " +
            "more than 5 degrees Greater than OR Less than the value of ORIENT.";

        public override string Message => "One-way RCRTCL object where ORIENT does not correspond to the bearing of the line.";

        /// <summary>
        /// Built at read time, so set Present (the ORIENT value) and Calculated (the bearing from
        /// the digitising order) before reading it. If they are never set, both stay at 0 and 0 is
        /// what gets formatted.
        /// </summary>
        public override string XmlMessage =>
            "The digitising direction " + Direction.Format(Calculated) +
            " does not match that specified by ORIENT " + Direction.Format(Present) + ".";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1696" +
                                               "\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.2.4";

        public override string Solution =>
            "Populate an appropriate value of ORIENT for the RCRTCL object consistent with the geometry of the object.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.Topology;
        public double Present { get; set; }
        public double Calculated { get; set; }
    }
}
