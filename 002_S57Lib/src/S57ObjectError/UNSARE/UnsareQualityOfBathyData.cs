/*
 * Describes check 550, an UNSARE that holds bathymetric features but is not fully covered by the
 * combined M_QUAL areas, as constant report texts.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.UNSARE
{
    public class UnsareQualityOfBathyData : Error
    {
        public override string No => "550";
        /// <summary>
        /// The M_QUAL test uses the union of all M_QUAL coverage, not a single object.
        /// </summary>
        public override string Descripton => "For each UNSARE feature object which COVERS OR CROSSES OR OVERLAPS the following objects DEPCNT, OBSTRN, SOUNDG, UWTROC or WRECKS AND is not COVERED_BY the combined coverage of M_QUAL meta objects.";
        public override string Message => "UNSARE containing bathymetric features not completely covered by M_QUAL.";
        public override string XmlMessage => "UNSARE contains bathymetric features but is not fully covered by an M_QUAL";
        /// <summary>
        /// The reference cites both 505 and 550, while No names only 550.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 505 and 550\nS-57 ENC Product Specification, Ed. 2.0, § 3.4";
        public override string Solution => "UNSARE containing bathymetric features not completely covered by M_QUAL.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
