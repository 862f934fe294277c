/*
 * Describes check 1805, an area SMCFAC that overlaps or is covered by a bathymetric area, as
 * constant report texts with category Topology.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SMCFAC
{
    public class SmcfacBathy : Error
    {
        public override string No => "1805";
        /// <summary>
        /// Three area classes are named, DEPARE, DRGARE and UNSARE, and a match against any one of
        /// them is enough.
        /// </summary>
        public override string Descripton => "For each SMCFAC feature object of geometric primitive area which OVERLAPS OR is COVERED_BY a DEPARE, DRGARE or UNSARE.";
        public override string Message => "Area SMCFAC object is within a water feature.";
        public override string XmlMessage => "SMCFAC area overlaps a bathymetric area.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1805\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.6.5";
        public override string Solution => "Amend object to remove overlap with all water features.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
