/*
 * Describes the error for skin-of-the-earth area objects whose combined coverage differs from the
 * M_COVR coverage with CATCOV = 1. Every member returns a constant, so no instance data is needed.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    public class CoverageDoesntMatchSote : Error
    {
        public override string No => "519a";
        public override string Descripton => "If the combined coverage of all DEPARE, DRGARE, FLODOC, HULKES, LNDARE, PONTON and UNSARE feature objects is Not equal to the combined coverage of all M_COVR meta objects where CATCOV is Equal to 1 (coverage available). ";
        public override string Message => "Skin of the earth (Group1) objects do not cover the data coverage (M COVR = 1).";
        public override string XmlMessage => "Skin of the Earth is not fully covered by M_COVR features with CATCOV = 1 (coverage available).";
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 505, 519a and 548\nS-57 ENC Product Specification, Ed. 2.0, § 3.4 and 3.10.1";
        /// <summary>
        /// Alternative reference citing S-58 Ed. 7.0.0, where check 548 splits into 548a and 548b;
        /// XmlReference keeps the Ed. 6.1.0 citations.
        /// </summary>
        public override string XmlReferenceNew => "S-58, Ed. 7.0.0, checks 505, 519a, 548a and 548b\nS-57 ENC Product Specification, Ed. 2.0, § 3.4 and 3.10.1";
        public override string Solution => "Amend Group1 object limits to match data coverage.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Skin;
        /// <summary>
        /// Overrides the base ObjectsText with an empty string, so this error contributes no object
        /// list text.
        /// </summary>
        public override string ObjectsText => string.Empty;
        public override Group Group => Group.Dataset_Entries;
    }
}
