/*
 * Describes check 1614, a TUNNEL that covers a non-hydrographic object, as constant texts classed
 * Cat.W.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.TUNNEL
{
    class TunnelCoversNonHydroFeat : Error
    {
        public override string No => "1614";
        /// <summary>
        /// The hydrographic set is exactly the four classes listed, and any other class covered by
        /// a TUNNEL matches.
        /// </summary>
        public override string Descripton => "For each TUNNEL feature object which COVERS any non-hydrographic object (for this check hydrographic objects are DEPARE, DEPCNT, DRGARE and LNDARE).";
        public override string Message => "TUNNEL object contains non Hydrographic object.";
        public override string XmlMessage => "TUNNEL covers a non-hydrographic feature (i.e. not DEPARE, DEPCNT, DRGARE or LNDARE).";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1614\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.8.3";
        public override string Solution => "Remove objects within TUNNEL object which are unnecessary.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
    }
}
