/*
 * Report for a line RECTRC with one-way TRAFIC whose ORIENT is more than 5 degrees off its
 * bearing. It has the same shape as the RCRTCL orientation report, and its stored angles feed only
 * XmlMessage.
 */
using S57Lib.Errors;
using S57Lib.Geomery;

namespace S57Lib.S57ObjectError.RECTRC
{
    public class RectrcOrient : Error
    {
        public override string No => "1681";

        public override string Descripton => 
            "For each RECTRC feature object of geometric primitive line " +
            "where ORIENT is Known AND TRAFIC is Equal to 1 (inbound) OR 2 (outbound) OR 3 (one-way) AND " +
            "the bearing of the line is more than 5 degrees Greater than OR Less than the value of ORIENT.";

        public override string Message => "RECTRC where ORIENT does not correspond to the bearing of the line.";

        /// <summary>
        /// Reads Present (the ORIENT value) and Calculated (the digitised bearing) on every access,
        /// so the caller must assign both before the message is produced.
        /// </summary>
        public override string XmlMessage => 
            "The digitising direction " + Direction.Format(Calculated) + 
            " does not match that specified by ORIENT " + Direction.Format(Present)+ ".";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1681" +
                                               "\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.1.1";

        public override string Solution =>
            "Populate an appropriate value of ORIENT consistent with the geometry of the RECTRC object.";

        public override Cat Cat => Cat.C;
        public override Category Category => Category.Topology;
        public double Present { get; set; }
        public double Calculated { get; set; }
    }
}
