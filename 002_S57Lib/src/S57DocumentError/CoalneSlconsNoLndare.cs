/*
 * Describes a topology warning for PONTON, HULKES or FLODOC areas whose edges share COALNE or
 * SLCONS geometry without coinciding with a LNDARE area. It holds no per-instance data: every
 * member returns a constant, so the same text is reported for each occurrence. Group is not
 * overridden here and comes from the base Error.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Geomery;

namespace S57Lib.S57DocumentError
{
    public class CoalneSlconsNoLndare : Error
    {
        public override string No => "62";
        public override string Descripton => "For each PONTON, HULKES or FLODOC feature object of geometric primitive area where any edge shares the geometry of a COALNE or SLCONS feature object of geometric primitive line AND the edge is not COINCIDENT with a LNDARE feature object of geometric primitive area.";
        public override string Message => "PONTON, HULKES or FLODOC which shares an edge with a SLCONS or COALNE which is not on the edge of a LNDARE.";
        public override string XmlMessage => "COALNE or SLCONS shares an edge with either PONTON, HULKES or FLODOC that is not shared with a LNDARE area.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 62";
        public override string Solution => "Ensure all SLCONS or COALNE objects are backed by LNDARE objects.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
    }
}
