/*
 * Reports S-58 check 54c: a BUISGL or CRANES feature that is not covered by one of the supporting
 * objects listed in Descripton. It carries no per-instance data, so every instance yields the same
 * texts.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class BuisglCranesNoSupport : Error
    {
        public override string No => "54c";

        public override string Descripton => "For each BUISGL or CRANES feature object which is not COVERED_BY a BRIDGE, COALNE, DAMCON,  FLODOC, HRBFAC, LNDARE, OFSPLF, PILPNT,PONTON, PYLONS or SLCONS feature object OR a MORFAC feature object where CATMOR is Equal to 1 (dolphin) OR 2 (deviation dolphin) OR 5 (post or pile).";

        public override string Message => "BUISGL or CRANES not covered by a suitable supporting object.";

        public override string XmlMessage => "BUISGL or CRANES area is not covered by a suitable supporting feature.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 54c";

        public override string Solution => "Amend object to ensure it is situated on a suitable object.";

        public override Cat Cat => Cat.W;

        /// <summary>
        /// The COVERED_BY relation in Descripton is spatial, which matches the Topology category.
        /// </summary>
        public override Category Category => Category.Topology;
    }
}
