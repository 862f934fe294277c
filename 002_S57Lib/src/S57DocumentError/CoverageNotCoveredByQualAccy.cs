
/*
 * Describes a warning for M_COVR coverage with CATCOV = 1 that is not covered by the combined
 * M_QUAL and M_ACCY objects. Every member is a constant.
 */
namespace S57Lib.S57DocumentError
{
    /// <summary>
    /// Error, Cat, Category and Group are written with full S57Lib.Errors names because the file
    /// has no using directives.
    /// </summary>
    public class CoverageNotCoveredByQualAccy : S57Lib.Errors.Error
    {
        public override string No => "1765a";
        /// <summary>
        /// Per the description, the condition applies only when the cell holds both meta object
        /// types; this class itself tests nothing.
        /// </summary>
        public override string Descripton => "If the cell contains both M_QUAL and M_ACCY meta objects AND their combined coverage is Not equal to the M_COVR objects with CATCOV Equal to 1 (coverage available).";
        public override string Message => "M_QUAL or M_ACCY do not provide full coverage.";
        public override string XmlMessage => "M_COVR with CATCOV = 1 (coverage available) is not covered by the combined coverage of M_QUAL and M_ACCY.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1765a\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.3.1";
        public override string Solution => "Amend M_QUAL or M_ACCY objects to provide full coverage.";
        public override S57Lib.Errors.Cat Cat => S57Lib.Errors.Cat.W;
        public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Topology;
        public override S57Lib.Errors.Group Group => S57Lib.Errors.Group.Feature_and_Geometry_Entries;
    }
}
