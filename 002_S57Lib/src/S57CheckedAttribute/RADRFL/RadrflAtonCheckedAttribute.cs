/*
 * Reports an object of this check whose geometry equals that of a beacon, buoy, light float or
 * light vessel in the same tree. All such objects are listed as related.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError.RADRFL;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.RADRFL
{
    public class RadrflAtonCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (!(s57Object.FRID.Geometry?.IsValid ?? false)) return null;
            // Beacons and buoys are matched by a class name starting with BCN or BOY. Light floats
            // and vessels are matched by type.
            var listCheck = s57Object.FRID.S57Tree.S57Objects
                .Where(s => s.FRID.Geometry?.IsValid ?? false)
                .Where(s => s.ClassName().StartsWith("BCN") || s.ClassName().StartsWith("BOY") || s is LITFLT || s is LITVES).ToList();
            var list = new List<S57Object>();
            foreach (var s in listCheck)
            {
                // Only geometries equal to the object's own count. A reflector merely near an aid
                // is not reported.
                if (s57Object.FRID.Geometry.Equals(s.FRID.Geometry))
                {
                    list.Add(s);
                }
            }
            if (list.Count > 0)
            {
                return new RadrflAton { S57Object = s57Object, RelatedObjects = list };
            }
            return null;
        }
    }
}
