/*
 * Reports S-58 check 83: a node that coincides with another node, whether connected or isolated.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class DuplicateNodes : Error
    {
        public override string No => "83";

        public override string Descripton => "For each node which EQUALS another node (connected or isolated).";

        public override string Message => "Nodes are coincident.";

        public override string XmlMessage => "Node is coincident with, or in close vicinity of, another node.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 83";

        public override string Solution => "Remove or amend coincident node.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Topology;

        /// <summary>
        /// MaxVldNum is overridden to 200. It is the only error shown here that changes this
        /// member.
        /// </summary>
        public override int MaxVldNum => 200;
    }
}
