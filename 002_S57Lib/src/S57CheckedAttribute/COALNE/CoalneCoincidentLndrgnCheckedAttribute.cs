/*
 * Reports a COALNE that shares vector records with any LNDRGN whose CATLND contains 15, unless its
 * CATCOA is 2. Both the coastline and each region must have FSPTS, and the coastline geometry must
 * be valid. Shared VRIDs are found with Coincident.CoincidentVrids for each matching region and
 * gathered into one list.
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
    public class CoalneCoincidentLndrgnCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.FSPTS == null) return null; //C-1- 5.3.4.1.1.b 10-1 
            var coalne = (S57Objects.COALNE) s57Object;
            if (!(coalne.FRID.Geometry?.IsValid ?? false)) return null;

            // A coastline with CATCOA 2 is exempt and is never reported.
            if (coalne.CATCOA == 2) return null;

            var groundRelations = s57Object.FRID.S57Tree.S57Objects.OfType<LNDRGN>()
                .Where(l => l.CATLND != null && l.CATLND.Contains(15))
                .ToList();

            var s57Objects = new List<S57Object>();
            var vrids      = new List<VRID>();
            foreach (var i in groundRelations)
            {
                // A region without FSPTS has no vector records to compare and is skipped.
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
                return new CoalneCoincidentLndrgn
                {
                    S57Object            = s57Object,
                    RelatedObjects       = s57Objects,
                    VRIDRelatedObjects = vrids.Distinct().ToList()
                };

            return null;
        }
    }
}
