/*
 * Error for check 25c. VEAnalizer raises it when an edge has fewer than two node pointers, an
 * unresolved pointer, or a TOPI pair other than B,E or E,B. It carries no data beyond its VRID.
 */
using S57Lib.Errors;

namespace S57Lib.Object.SpatialError.VE
{
  public class CurveBoundaryPoints : Error
  {
    public override string No => "25c";

    public override string Descripton => @"For each edge where the beginning or end node is not referenced using the vector record pointer.";

    public override string Message => "Beginning or end nodes not referenced by the vector record pointer.";

    public override string XmlMessage => "Edge is missing begin or end nodes.";

    public override string XmlReference => "S-58, Ed. 6.1.0, checks 2 and 25c\nS-57, Ed. 3.1, Part 2 § 2.2.1.2\nS-57, Ed. 3.1, Part 3 § 5.1.4.4";

    public override string Solution => "Amend edge to ensure beginning and end nodes are referenced.";
    public override Cat Cat => Cat.C;

    public override Category Category => Category.Topology;
  }
}
