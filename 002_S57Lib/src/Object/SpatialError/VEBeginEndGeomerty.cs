/*
 * Error whose Russian message says an edge's begin and end geometry must be a point. The public
 * constructor takes the pointer and a geometry description, and ObjectsText shows both. The
 * private parameterless constructor means outside code can create it only with both values.
 */
using S57Lib.Errors;
using S57Lib.Object.Spatial;

namespace S57Lib.Object.SpatialError
{
  public class VEBeginEndGeomerty : Error
  {
    public readonly VRPT VRPT;
    public readonly string Geomerty;
    public VEBeginEndGeomerty(VRPT vRPT, string geometry)
    {
      VRPT = vRPT;
      Geomerty = geometry;
    }
    public override string No => "0";

    public override string Descripton => string.Empty;

    public override string Message => "VE геометрия начала и конца должна быть точкой";

    public override string Solution => string.Empty;

    public override Cat Cat => Cat.C;

    public override string ObjectsText => $"{VRPT} {Geomerty}";

    public override string XmlMessage => string.Empty;

    public override string XmlReference => string.Empty;

    public override Category Category => Category.Topology;

    private VEBeginEndGeomerty()
    {
    }
  }
}
