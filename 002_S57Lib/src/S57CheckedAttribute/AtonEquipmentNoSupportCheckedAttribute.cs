/*
 * Reports an equipment object that lies inside a DEPARE, DRGARE or UNSARE area but is not
 * supported by anything. Objects without valid geometry are skipped, and so are objects that are
 * slaves of several masters or of a single structure master. Any other object is reported when at
 * least one such area covers it and no candidate support object (BRIDGE, CBLOHD, COALNE, CONVYR,
 * LNDARE, PIPOHD, PONTON, SLCONS, or DAMCON with CATDAM 3) covers its geometry. The areas that
 * cover it go into the error as related objects.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

namespace S57Lib.S57CheckedAttribute
{
    public class AtonEquipmentNoSupportCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // Returning null means no error for this object.
            if (!s57Object.IsEquipment)
            {
                return null;
            }
            if(s57Object.FRID.Geometry == null || s57Object.FRID.Geometry.IsValid == false)
            {
                return null;
            }
            // G
            var masters = s57Object.FRID.S57Tree.getMasters().Where(m => m.getSlaves().Contains(s57Object));
            if (masters != null)
            {
                // not to report: being a slave of more than one master
                if (masters.Count() > 1)
                {
                    return null;
                }
                // not to report: being a slave of one Structure object
                if (masters.Count() == 1 && masters.First().IsStructure)
                {
                    return null;
                }
            }
            // E
            var g_object = s57Object.FRID.S57Tree.S57Objects.Cast<S57Object>().Where(s =>
            {
                if (s is S57Objects.DEPARE || s is S57Objects.DRGARE || s is S57Objects.UNSARE)
                {
                    if (s.FRID.Geometry != null && s.FRID.Geometry.IsValid)
                    {
                        return s.FRID.Geometry.Covers(s57Object.FRID.Geometry);
                    }
                }
                return false;
            });
            // not to report: not be within any depth area type object and not within any unsounded area
            if (!g_object.Any())
            {
                return null;
            }
            // F
            var c_objects = s57Object.FRID.S57Tree.S57Objects.Where(s =>
            {
                if (s is S57Objects.BRIDGE || s is S57Objects.CBLOHD || s is S57Objects.COALNE || s is S57Objects.CONVYR || s is S57Objects.LNDARE || s is S57Objects.PIPOHD || s is PONTON || s is S57Objects.SLCONS)
                {
                    return true;
                }
                // DAMCON counts as a support only when CATDAM is exactly 3.
                return s is S57Objects.DAMCON damcom && damcom.CATDAM == 3;
            }).Where(s => s.FRID.Geometry?.IsValid == true).ToList();
            // The first support that covers the geometry clears the object.
            foreach (var c in c_objects)
            {
                if (c.FRID.Geometry.Covers(s57Object.FRID.Geometry))
                {
                    return null;
                }
            }
            // RelatedObjects holds every depth, dredged or unsounded area that covers the object.
            return new AtonEquipmentNoSupport() { S57Object = s57Object, RelatedObjects = g_object.ToList() };
        }
    }
}
