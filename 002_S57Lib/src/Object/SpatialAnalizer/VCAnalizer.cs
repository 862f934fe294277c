/*
 * Builds a connected node's Point, but only when SG2DS holds exactly one coordinate. A null or
 * longer list fails analysis.
 */
using NetTopologySuite.Geometries;

using S57Lib.Object.Spatial;

namespace S57Lib.Object.SpatialAnalizer
{
  public class VCAnalizer : VRIDAnalizer
  {
    public VCAnalizer(VRID vRID) : base(vRID)
    {
    }

    public override bool CheckGeometry()
    {
      if (vRID.SG2DS?.Count != 1) return false;
      vRID.Geometry = (Point)vRID.SG2DS[0];
      return true;
    }
  }
}
