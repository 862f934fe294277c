/*
 * Flags a SLOTOP whose CATSLO is 6 when it shares vector records with any COALNE in the same tree.
 * Check scans every COALNE that has spatial pointers and asks Coincident.CoincidentVrids which
 * vector records the two features share. It collects each matching coastline and its shared
 * records, then returns a single error listing them all, or null when nothing matches.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.S57Objects;
using NetTopologySuite.Geometries;
using NetTopologySuite.Geometries.Utilities;
using NetTopologySuite.Operation.Union;
using S57Lib.Object.Spatial;

namespace S57Lib.S57CheckedAttribute.SLOTOP
{
    using S57Lib.S57Objects;
    /// <summary>
    /// Cast a <see cref="SlotopCoincidentCoalneCheckedAttribute"/> error if a SLOTOP with CATSLO 6 is coincident with a COALNE.
    /// </summary>
    public class SlotopCoincidentCoalneCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // The cast assumes only SLOTOP objects arrive here; any other type throws
            // InvalidCastException.
            S57Objects.SLOTOP slotop = (S57Objects.SLOTOP)s57Object;

            // Features without spatial pointers have no edges to compare, so they are skipped.
            if (slotop.CATSLO == 6 && slotop.FRID.FSPTS != null)
            {
                List<S57Object> rels = new List<S57Object>();
                List<VRID> vRIDs = new List<VRID>();

                foreach (var item in s57Object.FRID.S57Tree.S57Objects.OfType<COALNE>().ToList())
                {
                    if (item.FRID.FSPTS != null)
                    {
                        var coins = Coincident.CoincidentVrids(slotop.FRID, item.FRID);

                        if (coins.Count > 0)
                        {
                            rels.Add(item);
                            // A vector record shared with several coastlines is added once per
                            // coastline, hence the Distinct below.
                            vRIDs.AddRange(coins);
                        }
                    }
                }
                if (rels.Count > 0) return new S57ObjectError.SLOTOP.SlotopCoincidentCoalne
                {
                    S57Object = slotop,
                    RelatedObjects = rels,
                    VRIDRelatedObjects = vRIDs.Distinct().ToList()
                };
            }
            return null;
        }
    }
}
