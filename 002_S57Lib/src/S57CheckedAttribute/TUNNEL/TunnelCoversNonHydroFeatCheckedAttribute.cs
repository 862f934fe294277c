/*
 * Reports non-hydrographic objects with valid geometry that a valid TUNNEL covers, excluding
 * objects that share the tunnel's NAME. A point feature with more than one point is not reported
 * whole. Instead, FillVRIDRelated records each covered coordinate as a numbered VRID copy. In the
 * error, either list is set to null when empty, and null is returned when both are empty.
 */
using NetTopologySuite.Geometries;
using S57Lib.S57ObjectError.TUNNEL;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.TUNNEL
{
    public class TunnelCoversNonHydroFeatCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override S57Lib.Errors.Error Check(S57Object s57Object)
        {
            S57Lib.S57Objects.TUNNEL tunnel = (S57Lib.S57Objects.TUNNEL)s57Object;
            if (tunnel.FRID.Geometry?.IsValid ?? false)
            {
                // Comparing NAME keeps the tunnel itself out of the candidates.
                List<S57Object> s57NonHydrographic = s57Object.FRID.S57Tree.S57Objects.Where(s =>
                                                        !s.NAME.Equals(tunnel.NAME) &&
                                                        !s.IsHydrographic() && (s.FRID.Geometry?.IsValid ?? false)).ToList();
                List<S57Object> warningObjects = new List<S57Object>();
                List<S57Lib.Object.Spatial.VRID> vRIDRelated = new List<Object.Spatial.VRID>();
                foreach (var nonHydro in s57NonHydrographic)
                {
                    if(tunnel.FRID.Geometry.Covers(nonHydro.FRID.Geometry))
                    {
                        if(nonHydro.FRID.PRIM == Object.Feature.PRIM.P && nonHydro.FRID.Geometry.NumPoints > 1)
                        {
                            FillVRIDRelated(tunnel, vRIDRelated, nonHydro);
                        }
                        else
                        {
                            warningObjects.Add(nonHydro);
                        }                        
                    }
                }
                if (warningObjects.Any() || vRIDRelated.Any())
                {
                    return new TunnelCoversNonHydroFeat()
                    {
                        S57Object = s57Object,
                        RelatedObjects = warningObjects.Any() ? warningObjects : null,
                        VRIDRelatedObjects = vRIDRelated.Any() ? vRIDRelated: null
                    };
                }                
            }
            return null;
        }

        /// <summary>
        /// Resolves each spatial pointer through the tree's VRIDS dictionary, skipping names that
        /// are not found. Coordinates are examined only for vector records that the tunnel covers
        /// entirely.
        /// </summary>
        private static void FillVRIDRelated(S57Lib.S57Objects.TUNNEL tunnel, List<Object.Spatial.VRID> vRIDRelated, S57Object nonHydro)
        {
            foreach (var fspt in nonHydro.FRID.FSPTS)
            {
                if (nonHydro.FRID.S57Tree.VRIDS.TryGetValue(fspt.NAME, out var vrid))
                {
                    if(tunnel.FRID.Geometry.Covers(vrid.Geometry))
                    {
                        for (int i = 0; i < vrid.Geometry.Coordinates.Length; i++)
                        {
                            Coordinate coordinate = vrid.Geometry.Coordinates[i];
                            // A copy is added only for a coordinate that passes IsValid and lies
                            // in the tunnel. If no coordinate qualifies, the feature contributes
                            // nothing and is not reported.
                            if (coordinate.IsValid && tunnel.FRID.Geometry.Covers(new Point(coordinate)))
                            {
                                // Num holds the 1-based position of the coordinate, so the third
                                // coordinate gives Num 3.
                                Object.Spatial.VRID vridToAdd = new Object.Spatial.VRID(vrid)
                                {
                                    Num = i + 1
                                };
                                vRIDRelated.Add(vridToAdd);
                            }
                        }
                    }                    
                }
            }
        }
    }
}
