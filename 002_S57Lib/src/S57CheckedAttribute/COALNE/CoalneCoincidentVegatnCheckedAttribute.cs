/*
 * Reports a COALNE that shares vector records with any VEGATN whose CATVEG contains 7, unless the
 * coastline's own CATCOA is 7. Both the coastline and each vegetation feature must have FSPTS, and
 * the coastline geometry must be valid. Shared VRIDs come from Coincident.CoincidentVrids and are
 * gathered over all matching features.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.COALNE;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.COALNE
{
    using S57Lib.S57Objects;
    public class CoalneCoincidentVegatnCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.FSPTS == null) return null; //C-1- 5.3.4.1.1.b 10-1 
            var coalne = (S57Objects.COALNE) s57Object;
            if (!(coalne.FRID.Geometry?.IsValid ?? false)) return null;

            // CATCOA 7 exempts the coastline from this check.
            if (coalne.CATCOA == 7) return null;


            var mangroves = s57Object.FRID.S57Tree.S57Objects.OfType<VEGATN>()
                .Where(l => l.CATVEG != null && l.CATVEG.Contains(7))
                .ToList();

            var s57Objects = new List<S57Object>();
            var vrids      = new List<VRID>();
            foreach (var i in mangroves)
            {
                // Vegetation features without FSPTS cannot share records and are skipped.
                if (i.FRID.FSPTS != null)
                {
                    var ff = Coincident.CoincidentVrids(coalne.FRID, i.FRID);
                    if (ff.Count > 0)
                    {
                        s57Objects.Add(i);
                        vrids.AddRange(ff);
                    }
                }
            }

            if (s57Objects.Count > 0)
                return new CoalneCoincidentVegatn
                {
                    S57Object            = s57Object,
                    RelatedObjects       = s57Objects,
                    VRIDRelatedObjects = vrids.Distinct().ToList()
                };

            return null;
        }
    }
}
