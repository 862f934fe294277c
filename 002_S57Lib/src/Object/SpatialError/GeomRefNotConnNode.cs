/*
 * Error for check 25a: an edge points to a node that is not a connected node. VEAnalizer uses the
 * parameterless constructor and sets VRID and RCNM, so XmlMessage reports the offending record
 * type. VRPT is then null, and ObjectsText falls back to empty.
 */
using S57Lib.Errors;
using S57Lib.Object.Spatial;

namespace S57Lib.Object.SpatialError
{
  public class GeomRefNotConnNode : Error
  {
    public readonly VRPT VRPT;
    public GeomRefNotConnNode(VRPT vRPT)
    {
      VRPT = vRPT;
    }

    public GeomRefNotConnNode()
    {
    }

    public override string No => "25a";
    /// <summary>
    /// check VRIDs which its sro have sg not connected node
    /// </summary>
    public override string Descripton => "For each edge where the beginning and end are not encoded as connected nodes.";
    public override string Message => "Beginning or end nodes of an edge are not encoded as connected nodes.";
    public override string Solution => "Amend beginning or end nodes to be connected nodes.";
    public override Cat Cat => Cat.C;
    public override string ObjectsText => VRPT?.ToString() ?? string.Empty;
    public override string XmlMessage => $"RCNM: {(int)VRID.RCNM}, RCID: {VRID.RCID}. Value {(int)RCNM} is invalid for subfield VRPT/NAME. Geometry referenced by edge is not a connected node.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 25a\nS-57, Ed. 3.1, Part 3 § 5.1.4.4";
    /// <summary>
    /// Record type of the first non-VC target found for the edge; XmlMessage prints it as an
    /// integer.
    /// </summary>
    public RCNM RCNM { get; set; }

    public override Category Category => Category.DataModel;
  }
}
