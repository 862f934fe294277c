/*
 * Describes check 1775 as fixed text. It covers equipment inside a DEPARE, DRGARE or UNSARE that
 * has neither a structure master nor a supporting feature beneath it. No member depends on state,
 * so every instance reports identically.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>
    /// The error for aid to navigation equipment without an appropriate supporting structure.
    /// </summary>
    public class AtonEquipmentNoSupport : Error
    {
        public override string No => "1775";

        /// <summary>
        /// DAMCON counts as support only when CATDAM is 3. This text only describes the condition;
        /// the class performs no geometry test.
        /// </summary>
        public override string Descripton => "For each navigational aid equipment feature object which is COVERED BY a DEPARE, DRGARE or UNSARE AND does not have a navigational aid structure feature object as a master AND the geometry of which is not COVERED BY a BRIDGE, CBLOHD, COALNE, CONVYR, DAMCON, (with CATDAM Equal to 3 (flood barrage)), LNDARE, PIPOHD, PONTON or SLCONS feature object.";

        public override string Message => "Equipment object within DEPARE, DRGARE or UNSARE without an appropriate supporting structure object or underlying object.";

        public override string XmlMessage => "Aid to navigation equipment feature within a DEPARE, DRGARE or UNSARE does not have an appropriate structure or underlying feature.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1775\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.1.2 and 12.8.8";

        public override string Solution => "Ensure equipment object is encoded with an appropriate structure object or underlying object.";

        /// <summary>
        /// Reported with category C and grouped under Topology, because the condition rests on
        /// geometric coverage.
        /// </summary>
        public override Cat Cat => Cat.C;

        public override Category Category => Category.Topology;
    }
}
