/*
 * Describes the error for M_COVR coverage with CATCOV = 1 that is not fully covered by M_NSYS
 * objects with MARSYS set. All members are constants, the class takes no instance data, and it is
 * filed under topology and the feature and geometry group.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    public class CoverageNotCoveredByNSys : Error
    {
        public override string No => "1726";
        public override string Descripton => "If the M_COVR meta object where CATCOV is Equal to 1 AND is Not equal to the combined coverage of M_NSYS meta objects where MARSYS is Known.";
        public override string Message => "Data coverage not completely covered by M_NSYS objects with a value for MARSYS.";
        /// <summary>
        /// "Known" in the description corresponds to "a defined value" here, so an M_NSYS without
        /// MARSYS does not count toward the coverage.
        /// </summary>
        public override string XmlMessage => "M_COVR with CATCOV = 1 (coverage available) is not covered by M_NSYS with a defined value for MARSYS.";
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 505 and 1726\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.2";
        public override string Solution => "Ensure complete coverage of M_NSYS objects with MARSYS populated.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Topology;
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
