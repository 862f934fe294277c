/*
 * Describes the finding where a DEPCNT crosses or lies within an area FLODOC, HULKES, LNDARE or
 * PONTON. XmlMessage phrases this as a missing bathymetric area rather than naming those classes.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.DEPCNT
{
    public class DepcntNoBathySote : Error
    {
        public override string No => "76";
        public override string Descripton => "For each DEPCNT feature object that CROSSES OR is WITHIN a FLODOC, HULKES, LNDARE or PONTON feature object of geometric primitive area.";
        public override string Message => "DEPCNT crosses or is within prohibited objects.";
        public override string XmlMessage => "DEPCNT is not coincident with or contained within a bathymetric area.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}";
        public override string Solution => "Amend DEPCNT to be within appropriate objects.";
        public override Cat Cat => Cat.E;
        /// <summary>
        /// The finding is classed as Bathymetry, not Topology, although it is detected by geometric
        /// relations.
        /// </summary>
        public override Category Category => Category.Bathymetry;
    }
}
