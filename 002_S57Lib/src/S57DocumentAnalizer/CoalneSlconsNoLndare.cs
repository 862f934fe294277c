/*
 * Reports each COALNE or SLCONS line feature that shares edges with the area boundary of a PONTON,
 * HULKES or FLODOC feature, unless that edge also bounds a LNDARE area. Analize first maps each VE
 * edge name to the man-made area features that use it. It then builds the list of LNDARE boundary
 * edges and drops those edges from the map. Each shoreline line is resolved into its edges and
 * checked against what remains, giving one error per line that lists the man-made features and the
 * shared edges.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// Ensure that every shorline feature instances (COALNE and SLCONS) are NOT coincidenct with
    /// man made feature instances (PONTON, HULKES and FLODOC).
    /// 
    /// </summary>
    public class CoalneSlconsNoLndare : DocumentAnalizer
    {
        public CoalneSlconsNoLndare(S57Tree s57Tree) : base(s57Tree)
        {
        }

        /// <summary>
        /// Always returns true; findings go only into S57Tree.Errors.
        /// </summary>
        public override bool Analize()
        {
            // Get objects with area 
            var areaObjects = (from s in S57Tree.S57Objects
                                where s is PONTON or HULKES or FLODOC 
                                && s.FRID.PRIM == PRIM.A
                                from f in s.FRID.FSPTS
                                select new { f = f, owner = s } into a
                                where a.f.NAME.RCNM == RCNM.VE
                                group a.owner by a.f.NAME into areaGroup
                                let areaObjs = areaGroup.ToList()
                                select new { areaGroup.Key, areaObjs }).ToDictionary(a => a.Key, a => a.areaObjs);

            // Get the edges of LNDARE areas
            var fspts = (from s in S57Tree.S57Objects
                        where s is LNDARE
                        && s.FRID.PRIM == PRIM.A
                        from f in s.FRID.FSPTS
                        select new { f = f }).Where(a => a.f.NAME.RCNM == RCNM.VE).Select(a => a.f.NAME).Distinct().ToList();

            // Remove any areas overlaped by LNDARE
            foreach (var a in areaObjects)                            
            {
                // An edge that bounds both a man-made area and LNDARE is treated as proper
                // shoreline, so it is dropped from the candidate map.
                if (fspts.Contains(a.Key))
                {
                    areaObjects.Remove(a.Key);
                }                                
            }

            // Find
            foreach (var s in S57Tree.S57Objects.Where(s => s is COALNE or SLCONS).Where(s => s.FRID.PRIM == PRIM.L))
            {
                // Collects the man-made features met on this line's edges; one feature can be
                // added once per shared edge, hence Distinct when reporting.
                List<S57Object> slcons = new List<S57Object>();
                List<VRID> vRIDSleCons = new List<VRID>();
                // Edges come from Edge.GetEdges and are looked up by NAME, the same key the area
                // map uses.
                var edges = Edge.GetEdges(s.FRID);
                foreach (var e in edges)
                {
                    if (areaObjects.ContainsKey(e.NAME))
                    {
                        slcons.AddRange(areaObjects[e.NAME]);
                        // Each shared edge is kept so the error can point at the exact coincident
                        // geometry.
                        vRIDSleCons.Add(e);
                    }
                }
                // Add Error 
                if (slcons.Count > 0)
                {
                    S57Tree.Errors.Add(new S57DocumentError.CoalneSlconsNoLndare()
                    {
                        S57Object = s,
                        RelatedObjects = slcons.Distinct().ToList(),
                        VRIDRelatedObjects = vRIDSleCons,
                    });
                }
            }

            return true;
        }
    }
}
