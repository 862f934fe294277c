using NetTopologySuite.Geometries;
using NetTopologySuite.Index.Strtree;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.CTNARE
{
    /// <summary>
    /// A check for a CTNARE with coincident DEPCNT
    /// </summary>
    public class CtnareDepcntCheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Checks for a CTNARE with coincident DEPCNT
        /// </summary>
        /// <param name="s57Object">Acceptable object types for this object check: CTNARE</param>
        /// <returns>An error if there were any DEPCNTs boundary</returns>
        internal override Errors.Error Check(S57Object s57Object)
        {
            // Only area CTNAREs with spatial pointers are checked.
            if (s57Object.FRID.PRIM != PRIM.A) return null;
            if (s57Object.FRID.FSPTS == null) return null; //CTNAREs in grup 3, but not in grup 1

            List<S57Object> relatedObjects = new();
            List<VRID> relatedVRIDs = new();

            foreach (var depcnt in s57Object.FRID.S57Tree.S57Objects
                .OfType<S57Objects.DEPCNT>()
                .ToList())
            {
                // DWWG suggest errors if any part of DEPCNT is located on CTNARE boundary
                if (depcnt.FRID.FSPTS != null)
                {
                    // Each DEPCNT sharing any edge with the CTNARE is listed once. Distinct
                    // removes edges that more than one contour shares.
                    List<VRID> coincidentVrids = Coincident.CoincidentVrids(s57Object.FRID, depcnt.FRID);
                    if (coincidentVrids.Count > 0)
                    {
                        relatedObjects.Add(depcnt);
                        relatedVRIDs.AddRange(coincidentVrids);
                    }
                }
            }

            if (relatedObjects.Count > 0)
                return new S57ObjectError.CTNARE.CtnareDepcnt()
                {
                    S57Object = s57Object,
                    RelatedObjects = relatedObjects,
                    VRIDRelatedObjects = relatedVRIDs.Distinct().ToList()
                };

            return null;
        }
    }
}
