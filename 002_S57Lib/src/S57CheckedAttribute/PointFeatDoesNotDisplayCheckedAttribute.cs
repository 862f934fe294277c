using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// Reports bridges, roads, waterfalls and similar features that are encoded as points.
    /// </summary>
    public class PointFeatDoesNotDisplayCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {
            // Features with missing or invalid geometry pass before the type test.
            if (!(s57Object.FRID.Geometry?.IsValid ?? false)) return null;

            if (!(s57Object is S57Objects.BRIDGE || s57Object is GRIDRN || s57Object is S57Objects.PIPSOL || s57Object is RAPIDS || s57Object is ROADWY || s57Object is RUNWAY || s57Object is S57Objects.TUNNEL || s57Object is WATFAL)) return null;

            // if prim of BRIDGE, GRIDRN, PIPSOL, RAPIDS, ROADWY, RUNWAY, TUNNEL or WATFAL is = P
            if (s57Object.FRID.PRIM == Object.Feature.PRIM.P)
            { // error: FEAT does not display and it is not referred to by another object
                return new PointFeatDoesNotDisplay() { S57Object = s57Object };
            }
                        
                       
            return null;
        }
    }
}
