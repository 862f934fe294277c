using System;
using S57Lib.Object.Spatial;
namespace S57Lib.Object.SpatialAnalizer
{
  /// <summary>
  /// Inherits the Analize order; CheckVrpts and CheckVrptsFeatures keep their default true.
  /// </summary>
  public class FEAnalizer : VRIDAnalizer
  {
    public FEAnalizer(VRID vRID) : base(vRID)
    {
    }

    public override bool CheckGeometry() => throw new NotImplementedException();
  }
}
