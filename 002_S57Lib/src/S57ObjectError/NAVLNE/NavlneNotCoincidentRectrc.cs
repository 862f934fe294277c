/*
 * Defines the texts and classification for check 1791a, which flags a NAVLNE with CATNAV = 3 that
 * has no coincident RECTRC with CATTRK = 1. All members return constants.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.NAVLNE
{
    public class NavlneNotCoincidentRectrc : Error
    {
        public override string No => "1791a";

        public override string Descripton => "For each NAVLNE feature object where CATNAV is Equal to 3 (leading line bearing a recommended track) " +
            "AND is not COINCIDENT with a RECTRC where CATTRK is Equal to 1 (based on a system of fixed marks).";

        /// <summary>
        /// Message embeds a CR LF after "CATNAV = 3", so it shows over two lines wherever it is
        /// printed as-is. XmlMessage stays on one line.
        /// </summary>
        public override string Message => "NAVLNE object with CATNAV = 3\r\n(leading line bearing a recommended track) " +
            "does not share the geometry of a RECTRC object with CATTRK = 1 (based on a system of fixed marks).";

        public override string XmlMessage => "NAVLNE with CATNAV = 3 (leading line bearing a recommended track) " +
            "is not coincident with a RECTRC with CATTRK = 1 (based on a system of fixed marks).";

        /// <summary>
        /// The newline separates the two references so that each sits on its own line.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1791a\nS-57 Use of the Object " +
            "Catalogue for ENC, Ed. 4.2.0, § 10.1.1";

        /// <summary>
        /// The remedy adds a RECTRC sharing the NAVLNE geometry and leaves the NAVLNE unchanged.
        /// </summary>
        public override string Solution => "Encode RECTRC object with CATTRK = 1 (based on a system of fixed marks) coincident with NAVLNE object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Topology;
    }
}
