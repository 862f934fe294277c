/*
 * Describes one validation finding, check 71a, for an area feature whose edges are all masked
 * although it is not coincident with the coverage boundary, by overriding the text, reference and
 * classification members of the shared Error base.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    public class AllCurvesMasked : S57Lib.Errors.Error
    {
        public override string No => "71a";
        /// <summary>
        /// The concatenated rule treats an edge as masked when USAG is 3 or MASK is 1, so either
        /// condition alone is enough.
        /// </summary>
        public override string Descripton => "For each feature object of geometric primitive area " +
                                    "that is not COINCIDENT with the M_COVR boundary where all edges are masked " +
                                    "(that is USAG is Equal to 3 (exterior boundary truncated by the data limit) " +
                                    "OR MASK is Equal to 1 (mask)).";

        public override string Message => "Area object has all of its edges masked and is not the edge of the data coverage.";

        public override string XmlMessage => "Area feature has all edges that aren't part of the data limit masked.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 71a";

        public override string Solution => "Remove masking.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
    }
}
