/*
 * Holds the fixed texts and classification for check 50. The check covers RECTRC lines with CATTRK
 * = 1 as well as NAVLNE objects whose vertices do not lie on one straight line.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.NAVLNE
{
    public class NavlneNotStraight : Error
    {
        public override string No => "50";

        /// <summary>
        /// The RECTRC branch is limited to line primitives with CATTRK = 1. The NAVLNE branch has
        /// no attribute filter.
        /// </summary>
        public override string Descripton => "For each RECTRC feature object of geometric primitive line where CATTRK is Equal to 1 " +
            "(based on a system of fixed marks) OR NAVLNE feature object where its nodes/vertices do not lie on a straight (rhumb) line OR orthodromic line.";

        public override string Message => "RECTRC where CATTRK = 1 (based on a system of fixed marks) or NAVLNE is not a straight line.";

        public override string XmlMessage => "NAVLNE is not encoded as a straight line.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 50";

        public override string Solution => "Amend geometry to a straight line.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Topology;
    }
}
