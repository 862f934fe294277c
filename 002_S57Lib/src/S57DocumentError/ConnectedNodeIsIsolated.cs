/*
 * Describes the error for a node flagged as connected that no edge references. All members are
 * constants with no instance data, and the solution text states the remedy: re-mark the node as
 * isolated.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Geomery;

namespace S57Lib.S57DocumentError
{
    public class ConnectedNodeIsIsolated : Error
    {
        public override string No => "84a";
        public override string Descripton => "For each node which is physically isolated AND is marked as connected.";
        public override string Message => "Isolated node marked as connected.";
        public override string XmlMessage => "Connected node is not referenced by an edge.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 84a\nS-57, Ed. 3.1, Part 3 § 5.1.1";
        public override string Solution => "Amend to isolated node.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Topology;
    }
}
