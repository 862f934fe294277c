/*
 * Checks an awash point feature (WATLEV 3) against the area features around it. It first looks for
 * LNDARE areas whose geometry covers the point and reports those. Failing that, it scans the
 * DEPARE and DRGARE areas covering the point and reports the point, unless one of those areas is a
 * dredged area or a depth area with a positive DRVAL2. Objects with missing or invalid geometry,
 * on either side, are left out of every geometry test.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using System.Reflection;

namespace S57Lib.S57CheckedAttribute
{
    public class SubmergedPointBathyAreaCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // Only point primitives are checked; lines and areas pass at once.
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

            // The property is read as int?, so an unset WATLEV (null) is not equal to 3 and the
            // object passes.
            if ((int?)property.GetValue(s57Object, null) != 3)
            {
                return null; //WATLEV = awash(3)
            }

            List<S57Object> relatedObjects = new List<S57Object>();

            foreach (var landareObject in s57Object.FRID.S57Tree.S57Objects
                .Where(l => l is S57Objects.LNDARE) //datos no consistentes con los documentos iala S101
                .Where(l => l.FRID.Geometry is not null && l.FRID.Geometry.IsValid == true)
                .ToList())
            {
                if (s57Object.FRID.Geometry.CoveredBy(landareObject.FRID.Geometry))
                {
                    relatedObjects.Add(landareObject);
                }
            }

            // Any covering land area is enough to report the point, and the depth-area test below
            // is then skipped.
            if (relatedObjects.Count > 0)
            {
                return new SubmergedPointBathyArea
                {
                    S57Object = s57Object,
                    RelatedObjects = relatedObjects
                };
            }

            List<S57Object> relatedDepareObjects = s57Object.FRID.S57Tree.S57Objects
                .Where(s => s is S57Objects.DEPARE || s is S57Objects.DRGARE)
                .Where(s => s.FRID.Geometry is not null && s.FRID.Geometry.IsValid == true)
                .ToList();

            // Set when a covering area lets the point pass; it also stops the scan at the first
            // such area.
            var otherObjectDeparedOrDragareDoesNotExits = false;
            foreach (var departObject in relatedDepareObjects)
            {
                if (s57Object.FRID.Geometry.CoveredBy(departObject.FRID.Geometry))
                {
                    if (departObject is S57Objects.DEPARE depareObject)
                    {
                        // Example: a covering DEPARE with DRVAL2 2.5 ends the scan and the point
                        // passes, while one with DRVAL2 0 or no DRVAL2 is collected and the scan
                        // goes on.
                        if(depareObject.DRVAL2.HasValue && depareObject.DRVAL2 > 0)
                        {
                            otherObjectDeparedOrDragareDoesNotExits = true;
                            break;
                        }

                        relatedObjects.Add(depareObject);
                    }
                    else
                    {
                        // Any covering DRGARE also ends the scan and lets the point pass.
                        otherObjectDeparedOrDragareDoesNotExits = true;
                        break;
                    }
                }
            }

            // Reached with the flag false when every covering area is a DEPARE with DRVAL2 missing
            // or at most 0. It is also reached when no depth or dredged area covers the point, and
            // then the related list is empty.
            if (!otherObjectDeparedOrDragareDoesNotExits)
            {
                return new SubmergedPointBathyArea()
                {
                    S57Object = s57Object,
                    RelatedObjects = relatedObjects,
                };
            }

            return null; //datos no consistentes con los documentos iala S101
        }
    }
}
