/*
 * Error that reuses the check 25a wording about nodes not encoded as connected, but has number 0
 * and no XML or object text. Unlike the other edge errors shown, its Cat is E.
 */
using S57Lib.Errors;

namespace S57Lib.Object.SpatialError
{
  public class VEVRPTSNull : Error
  {
    public override string No => "0";

    public override string Descripton => @"For each edge where the beginning and end are not encoded as connected nodes.";

    public override string Message => "Beginning or end nodes of an edge are not encoded as connected nodes.";

    public override string Solution => "Amend beginning or end nodes to be connected nodes.";

    public override Cat Cat => Cat.E;

    public override string ObjectsText => string.Empty;

    public override string XmlMessage => string.Empty;

    public override string XmlReference => string.Empty;

    public override Category Category => Category.Topology;
  }
}
