/*
 * Reports a point feature whose WATLEV is 4 or 5 when it lies within one or more LNDARE areas, and
 * returns those areas as related objects. Non-point primitives, missing or invalid geometry, a
 * type without a WATLEV property and an unset WATLEV all pass before any geometry test runs.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using System.Reflection;


namespace S57Lib.S57CheckedAttribute
{
    public class WatlevLndare2CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.PRIM != Object.Feature.PRIM.P)
            {
                return null;
            }

            var geometry = s57Object.FRID.Geometry;
            if (geometry is null || geometry.IsValid == false)
            {
                return null;
            }
            PropertyInfo property = s57Object.GetType().GetProperty(Attr.WATLEV.ToString());
            if (property == null)
            {
                return null;
            }

            int? watlevValue = (int?)property.GetValue(s57Object, null);
            if(watlevValue is null)
            {
                return null;
            }

            if (watlevValue != 4 && watlevValue != 5)
            {
                return null; //WATLEV partly submerged at high water(4) and always dry (5)
            }

            // Land areas with missing or invalid geometry are dropped first, so CoveredBy below
            // runs only on valid geometries.
            List<S57Object> relatedObjects = s57Object.FRID.S57Tree.S57Objects
                .Where(s => s is S57Objects.LNDARE)  //datos no consistentes con los documentos iala S101
                .Where(s => s.FRID.Geometry is not null && s.FRID.Geometry.IsValid == true)
                .ToList();

            List<S57Object> intersects = new List<S57Object>();
            foreach (var interObject in relatedObjects)
            {                
                // Every covering land area is collected, not just the first, so all of them appear
                // in the error.
                if (s57Object.FRID.Geometry.CoveredBy(interObject.FRID.Geometry))
                {
                    intersects.Add(interObject);
                }
            }

            // With no covering land area, the point passes.
            if (intersects.Count == 0)
            {
                return null;
            }

            return new WatlevLndare2
            {
                S57Object = s57Object,
                RelatedObjects = intersects,
            };
        }
    }
}
