/*
 * Constant texts for check 1674: an area SBDARE covered by DEPARE whose DRVAL1 is unknown or below
 * 0, that is an intertidal area, must have WATLEV = 4.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SBDARE
{
    public class IntertidalSbdareWatlev : Error
    {
        public override string No => "1674";

        public override string Descripton => "For each SBDARE feature object of geometric primitive area COVERED_BY DEPARE feature objects " +
                                             "where DRVAL1 is Unknown OR is Less than 0 " +
                                             "AND WATLEV is Not equal to 4 (covers and uncovers).";

        public override string Message => "SBDARE object in an inter-tidal area without WATLEV = 4.";

        public override string XmlMessage => "SBDARE without WATLEV = 4 (covers and uncovers) is covered by an intertidal area.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1674" + "\n" + "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 7.1 (g)";

        public override string Solution => "Set value of WATLEV to 4 (covers and uncovers) for SBDARE object.";

        public override Cat Cat => Cat.W;
        /// <summary>
        /// The only class in this document filed under Category.Bathymetry; the other SBDARE
        /// reports use Attribute or Topology.
        /// </summary>
        public override Category Category => Category.Bathymetry;
    }
}
