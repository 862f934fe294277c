/*
 * Error for check 84b, attached to an isolated node that an edge references. VEAnalizer keeps one
 * per node and appends each referencing edge to its VRIDRelatedObjects.
 */
using S57Lib.Errors;

namespace S57Lib.Object.SpatialError.VI
{
  public class IsolatedNodeIsConnected : Error
  {
    public override string No => "84b";

    public override string Descripton => "For each node which is not physically isolated AND is marked as isolated.";

    public override string Message => "Connected node marked as isolated.";

    public override string XmlMessage => "Isolated node is referenced by an edge.";

    public override string XmlReference => "S-58, Ed. 6.1.0, check 84b\nS-57, Ed. 3.1, Part 3 § 5.1.1";

    public override string Solution => "Amend to connected node.";
    public override Cat Cat => Cat.C;

    public override Category Category => Category.Topology;
  }
}
