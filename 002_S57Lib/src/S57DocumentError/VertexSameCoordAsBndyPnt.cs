/*
 * Internal error for check 31, raised when an edge's SG2D coordinates repeat those of its
 * beginning or end node. All members are constants, and Group keeps the base class value.
 */
namespace S57Lib.S57DocumentError
{
    internal class VertexSameCoordAsBndyPnt : Errors.Error
    {
        public override string No => "31";

        public override string Descripton => 
            "For each edge where SG2D coordinates are identical to the beginning or end node coordinates.";

        public override string Message => 
            "Edge where beginning or end node coordinates are the same as the SG2D coordinates.";

        public override string XmlMessage => "Vertex has identical coordinates to either the start or end node.";

        public override string XmlReference =>
            "S-58, Ed. 6.1.0, check 31\n" +
            "S-57, Ed. 3.1, Part 3 § 7.7.1.6";

        /// <summary>
        /// The solution changes the edge's own coordinates and leaves the nodes where they are.
        /// </summary>
        public override string Solution => "Amend SG2D coordinates to differ from beginning and end node coordinates.";

        public override Errors.Cat Cat => Errors.Cat.C;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
