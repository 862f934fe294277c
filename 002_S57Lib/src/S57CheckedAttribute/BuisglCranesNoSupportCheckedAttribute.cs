/*
 * Reports a BUISGL or CRANES object with valid geometry that is not covered by any supporting
 * object. Support candidates are BRIDGE, COALNE, DAMCON, FLODOC, HRBFAC, LNDARE, OFSPLF, PILPNT,
 * PONTON, PYLONS and SLCONS, plus MORFAC when CATMOR is 1, 2 or 5.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Spatial;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class BuisglCranesNoSupportCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if(s57Object.FRID.Geometry?.IsValid != true)
            {
                return null;
            }
            if (!(s57Object is BUISGL) && !(s57Object is CRANES))
            {
                return null;
            }
            // A MORFAC with CATMOR null or with any other value does not count as support.
            var catmorValues = new List<int?> { 1, 2, 5 };
            var objects = s57Object.FRID.S57Tree.S57Objects.Where(s =>
            {
                if (s is S57Objects.BRIDGE || s is S57Objects.COALNE || s is S57Objects.DAMCON || s is FLODOC || s is HRBFAC || s is S57Objects.LNDARE || s is OFSPLF || s is PILPNT || s is PONTON || s is PYLONS || s is S57Objects.SLCONS)
                {
                    return true;
                }
                return s is S57Objects.MORFAC mor && catmorValues.Contains(mor.CATMOR);
            }).Select(s => s.FRID.Geometry).Where(g => g?.IsValid == true).ToList();
            foreach (var ob in objects)
            {
                // The first support that fully contains the object's geometry clears it.
                if (s57Object.FRID.Geometry.CoveredBy(ob))
                {
                    return null;
                }
            }

            return new BuisglCranesNoSupport() { S57Object = s57Object };
        }
    }
}
