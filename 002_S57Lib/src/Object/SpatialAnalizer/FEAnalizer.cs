using S57Lib.Object.Spatial;
namespace S57Lib.Object.SpatialAnalizer
{
  /// <summary>
  /// Inherits the Analize order; CheckVrpts and CheckVrptsFeatures keep their default true. An ENC
  /// uses chain-node topology, where a face record has no geometry of its own.
  /// </summary>
  public class FEAnalizer : VRIDAnalizer
  {
    public FEAnalizer(VRID vRID) : base(vRID)
    {
    }

    public override bool CheckGeometry() => false;
  }
}
