/*
 * Supplies constant texts and classification for check 1721, about a RADRFL associated with a
 * beacon, buoy, LITFLT or LITVES.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.RADRFL
{
    public class RadrflAton : Error
    {
        public override string No => "1721";

        public override string Descripton => "For each RADRFL feature object which is associated with a navigational aid " +
            "feature object (BCNXXX, BOYXXX, LITFLT or LITVES).";

        public override string Message => "RADRFL encoded on a navigational aid.";

        public override string XmlMessage => "RADRFL is coincident with a beacon, buoy, LITFLT or LITVES.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1721\nS-57 Use of the Object " +
            "Catalogue for ENC, Ed. 4.2.0, § 12.1.1";

        /// <summary>
        /// The remedy replaces the separate RADRFL with CONRAD = 3 on the aid object itself.
        /// </summary>
        public override string Solution => "Remove RADRFL object and populate CONRAD = 3 (radar conspicuous has radar " +
            "reflector) for the navigational aid object.";

        public override Cat Cat => Cat.E;

        /// <summary>
        /// Category here is Relationship, while the related RadrflConrad check uses Topology.
        /// </summary>
        public override Category Category => Category.Relationship;
    }
}
