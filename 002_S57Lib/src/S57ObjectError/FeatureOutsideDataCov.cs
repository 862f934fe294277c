/*
 * Reports a feature that is not covered by an M_COVR with CATCOV 1. S-58 spreads this over checks
 * 500, 505 and 548, so No holds all three in one string.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class FeatureOutsideDataCov : Error
    {
        public override string No => "500, 505 and 548";

        /// <summary>
        /// A feature that lies partly outside CATCOV 1 coverage also fails, because its whole
        /// geometry must be covered.
        /// </summary>
        public override string Descripton => "For each feature object where its geometry is not COVERED_BY a M_COVR meta object with CATCOV Equal to 1 (coverage available).";

        public override string Message => "Objects fall outside the coverage object.";

        public override string Solution => "Ensure objects are not outside of the limits of the coverage area for the cell.";

        public override Cat Cat => Cat.C;

        public override string ObjectsText => string.Empty;

        public override string XmlMessage => "Feature is not covered by an M_COVR with CATCOV = 1 (coverage available).";

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 500, 505 and 548\nS-57 ENC Product Specification, Ed. 2.0, § 2.2 and 3.4";
        /// <summary>
        /// XmlReferenceNew gives the references under a later edition, where check 548 appears as
        /// 548a and 548b.
        /// </summary>
        public override string XmlReferenceNew => "S-58, Ed. 7.0.0, checks 500, 505, 548a and 548b\nS-57 ENC Product Specification, Ed. 2.0, § 2.2 and 3.4";

        public override Category Category => Category.Topology;
    }
}
