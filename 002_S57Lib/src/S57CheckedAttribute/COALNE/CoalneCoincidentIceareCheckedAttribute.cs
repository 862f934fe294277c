using NetTopologySuite.Geometries;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.COALNE
{
    /// <summary>
    /// A check for a COALNE with coincident ICEARE
    /// </summary>
    public class CoalneCoincidentIceareCheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Checks for a COALNE with coincident ICEARE
        /// </summary>
        /// <param name="s57Object">Acceptable object types for this object check: COALNE</param>
        /// <returns>An error if any were detected.</returns>
        internal override Errors.Error Check(S57Object s57Object)
        {
            // Coastlines with CATCOA 6 are exempt from this check.
            if (s57Object.FRID.FSPTS == null) return null;
            S57Objects.COALNE coalne = (S57Objects.COALNE)s57Object;
            if (coalne.FRID.Geometry?.IsValid != true) return null;
            if (coalne.CATCOA == 6) return null;

            // Only ice areas with CATICE 5 are compared.
            IEnumerable<ICEARE> iceareLondger10 = s57Object.FRID.S57Tree.S57Objects
                .OfType<ICEARE>()
                .Where(l => l.CATICE == 5);

            List<S57Object> relatedObjects = new();
            List<VRID> relatedVRIDs = new();
            foreach (var icearea in iceareLondger10)
            {
                if (icearea.FRID.FSPTS != null)
                {
                    // DWWG suggest errors if any part of COALNE is coincident with ICEARE.
                    List<VRID> coincidentVrids = Coincident.CoincidentVrids(coalne.FRID, icearea.FRID);
                    // Each ice area sharing at least one edge is listed. Shared edges are
                    // de-duplicated before reporting.
                    if (coincidentVrids.Count > 0)
                    {
                        relatedObjects.Add(icearea);
                        relatedVRIDs.AddRange(coincidentVrids);
                    }
                }
            }

            if (relatedObjects.Count > 0)
                return new S57ObjectError.COALNE.CoalneCoincidentIceare()
                {
                    S57Object = s57Object,
                    RelatedObjects = relatedObjects,
                    VRIDRelatedObjects = relatedVRIDs.Distinct().ToList()
                };

            return null;
        }
    }
}
