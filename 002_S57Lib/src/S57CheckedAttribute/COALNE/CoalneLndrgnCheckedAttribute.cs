/*
 * Reports a COALNE that shares vector records with any LNDRGN whose CATLND contains 2. When the
 * coastline's CATCOA is 8, the shared records are filtered first, and a region whose shared
 * records are all removed is not reported. The matched regions become related objects, and the
 * remaining VRIDs are listed once each.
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
    public class CoalneLndrgnCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var ss57Object = (S57Objects.COALNE) s57Object;
            var s57Objects = new List<S57Object>();
            var vrids      = new List<VRID>();
            // A coastline without FSPTS returns null before any region is examined.
            if (ss57Object.FRID.FSPTS == null) return null;
            foreach (var lndrgn in s57Object.FRID.S57Tree.S57Objects.OfType<LNDRGN>().ToList())
            {
                if (lndrgn.FRID.FSPTS != null)
                {
                    if (lndrgn.CATLND != null
                        && lndrgn.CATLND.Contains(2))
                    {
                        var ff = Geomery.Coincident.CoincidentVrids(ss57Object.FRID, lndrgn.FRID);
                        // With CATCOA 8, a shared VRID is kept if it has no ATTVS, or if it has an
                        // ATTL 402 entry whose ATVL is not "4". A VRID whose only entry is ATTL
                        // 402 with ATVL "4" is dropped, and so is a VRID whose ATTVS holds only
                        // other ATTL codes.
                        if (ss57Object.CATCOA == 8)
                            ff = ff.Where(v => v.ATTVS == null 
                                               || v.ATTVS.Where(a => a.ATTL == 402 && a.ATVL != "4").Any())
                                .ToList();

                        // A region counts only if some shared VRID survived the filter.
                        if (ff.Count > 0)
                        {
                            s57Objects.Add(lndrgn);
                            vrids.AddRange(ff);
                        }
                    }
                }
            }

            if (!s57Objects.Any()) return null;
            return new CoalneLndrgn
                {
                   S57Object= s57Object,
                   RelatedObjects= s57Objects,
                    VRIDRelatedObjects = vrids.Distinct().ToList()
                };
        }
    }
}
