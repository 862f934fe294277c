/*
 * Error for an edge whose beginning or end node is not referenced by a vector record pointer. It
 * uses the same wording as CurveBoundaryPoints, but has number 0 and no XML text. The private
 * constructor means it is built only with a VRPT, which ObjectsText shows.
 */
using S57Lib.Errors;
using S57Lib.Object.Spatial;

namespace S57Lib.Object.SpatialError
{
  public class VEVRPTNullReference : Error
  {
    public readonly VRPT VRPT;
    public VEVRPTNullReference(VRPT vRPT)
    {
      VRPT = vRPT;
    }

    public override string No => "0";

    public override string Descripton => @"For each edge where the beginning or end node is not referenced using the vector record pointer.";

    public override string Message => "Beginning or end nodes not referenced by the vector record pointer.";

    public override string Solution => "Amend edge to ensure beginning and end nodes are referenced.";

    public override Cat Cat => Cat.C;

    public override string ObjectsText => VRPT.ToString();

    public override string XmlMessage => string.Empty;

    public override string XmlReference => string.Empty;

    public override Category Category => Category.Topology;

    private VEVRPTNullReference()
    {
    }
  }
}
