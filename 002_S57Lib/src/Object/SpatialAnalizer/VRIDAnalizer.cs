/*
 * Base class for record analysers. Analize runs CheckVrpts, CheckVrptsFeatures and CheckGeometry
 * in order and stops at the first false. The first two default to true.
 */
using S57Lib.Errors;
using S57Lib.Object.Spatial;

namespace S57Lib.Object.SpatialAnalizer
{
  public abstract class VRIDAnalizer:IAnalizer
  {
    protected VRID vRID;
    public abstract bool CheckGeometry();

    public VRIDAnalizer(VRID vRID)
    {
      this.vRID = vRID;
    }

    public bool Analize()
    {
      if (!CheckVrpts()) return false;
      if (!CheckVrptsFeatures()) return false;
      return CheckGeometry();
    }
    public virtual bool CheckVrpts()
    {
      return true;
    }

    public virtual bool CheckVrptsFeatures()
    {
      return true;
    }
  }
}
