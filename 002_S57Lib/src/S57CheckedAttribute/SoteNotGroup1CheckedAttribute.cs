/*
 * Flags an object that IsGroup1 accepts when its valid geometry is a Polygon but its FRID group is
 * not 1. Null or invalid geometry is not reported, and neither is a MultiPolygon, since it is not
 * a Polygon.
 */
using NetTopologySuite.Geometries;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    internal class SoteNotGroup1CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {
            if (s57Object.IsGroup1())
            {
                if(s57Object.FRID.Geometry?.IsValid == true && s57Object.FRID.Geometry is Polygon && s57Object.FRID.GRUP != 1)
                    return new SoteNotGroup1() { S57Object = s57Object};
            }
            return null;
        }
    }
}
