/*
 * Reports S-58 check 544: a feature that overlaps, crosses or lies within an M_COVR with CATCOV 2.
 * The texts are fixed and no state is kept.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class FeatureOverlapsNoDataCov : Error
    {
        public override string No => "544";

        public override string Descripton => "For each feature object that OVERLAPS, CROSSES OR is WITHIN an area of M_COVR where CATCOV is Equal to 2 (no coverage available).";

        public override string Message => "Object within an area of no coverage.";

        public override string XmlMessage => "Feature overlaps an M_COVR with CATCOV = 2 (no coverage available).";

        /// <summary>
        /// No names 544 alone, while both references also cite 548, which XmlReferenceNew splits
        /// into 548a and 548b.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 544 and 548\nS-57 ENC Product Specification, Ed. 2.0, § 2.2 and 3.4";
        public override string XmlReferenceNew => "S-58, Ed. 7.0.0, checks 544, 548a and 548b\nS-57 ENC Product Specification, Ed. 2.0, § 2.2 and 3.4";

        public override string Solution => "Remove object or amend coverage.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.Topology;

        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
