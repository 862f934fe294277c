/*
 * Reports S-58 check 515: an edge with USAG 3 whose MASK is not 255. The class is declared without
 * an access modifier, so it is internal to this assembly.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    class ExteriorBoundaryMask : Error
    {
        public ExteriorBoundaryMask()
        {
            // SpecialTitle is set to "ExteriorBoundaryMask" at construction, so every instance
            // carries it.
            SpecialTitle = nameof(ExteriorBoundaryMask);
        }
        public override string No => "515";

        /// <summary>
        /// For example, USAG 3 with MASK 1 is reported, while USAG 3 with MASK 255 is not.
        /// </summary>
        public override string Descripton => "For each edge where the subfield USAG (Usage indicator) is Equal to 3 (exterior boundary, truncated by the data limit) AND the MASK subfield is Not equal to 255 (masking is not relevant).";

        public override string Message => "Edge with USAG = 3 (exterior boundary truncated by the data limit) does not have MASK = 255 (masking is not relevant).";

        public override string XmlMessage => "Feature edge with USAG = 3 (exterior boundary, truncated by the data limit) does not have MASK = 255 (masking is not relevant).";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 515\nS-57 ENC Product Specification, Ed. 2.0, § 3.8";

        public override string Solution => "Set MASK to 255 (masking is not relevant) for edges with USAG = 3.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Topology;
    }
}
