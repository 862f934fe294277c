using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    /// <summary>
    /// Describes the topology error for an edge whose consecutive vertices are equal. Its
    /// constructor sets the inherited SpecialTitle, and the texts and classification are fixed.
    /// </summary>
    internal class DuplicateVerticesInEdges : Error
    {
        /// <summary>
        /// This is the only constructor, so every instance carries the title "CoincidentVertices"
        /// without the caller setting it.
        /// </summary>
        public DuplicateVerticesInEdges()
        {
            SpecialTitle = "CoincidentVertices";
        }

        public override string No => "87";

        public override string Descripton => "For each edge with EQUAL consecutive vertices.";

        public override string Message => "Consecutive vertices are coincident.";

        public override string XmlMessage => "Consecutive vertices are coincident.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 87\n" +
            "S-57, Ed. 3.1, Part 3 § 4.7.2";

        public override string Solution => "Remove coincident vertices from edge.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Topology;
    }
}
