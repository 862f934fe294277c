/*
 * Builds an isolated node's geometry. When SG2DS is present it must hold exactly one coordinate,
 * which becomes a Point. Otherwise SG3DS, of any length, becomes a MultiPoint, and more than 8250
 * entries are flagged but kept. SG3DS is ignored whenever SG2DS exists, and having neither fails.
 */
using NetTopologySuite.Geometries;

using S57Lib.Errors;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError;

namespace S57Lib.Object.SpatialAnalizer
{
  public class VIAnalizer : VRIDAnalizer
  {
    public VIAnalizer(VRID vRID) : base(vRID)
    {

    }




    public override bool CheckGeometry()
    {
      if (vRID.SG2DS != null)
      {
        if (vRID.SG2DS.Count != 1)
        {
          return false;
        }
        vRID.Geometry = (Point)vRID.SG2DS[0];
        return true;
      }
      if (vRID.SG3DS != null)
      {
        if (vRID.SG3DS.Count > 8250)
        {
          vRID.Errors.Add(new TooBigSizeS3GD
          {
            VRID = vRID,
          });
        }
        Point[] array2 = new Point[vRID.SG3DS.Count];
        for (int j = 0; j < array2.Length; j++)
        {
          array2[j] = (Point)vRID.SG3DS[j];
        }
        vRID.Geometry = new MultiPoint(array2);
        return true;
      }
      return false;
    }
  }
}
