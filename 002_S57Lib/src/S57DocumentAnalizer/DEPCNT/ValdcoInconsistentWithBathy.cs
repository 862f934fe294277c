/*
 * Checks each depth contour's VALDCO against the DEPARE areas that share its edges. A
 * ValdcoInconsistentWithBathy error is added to S57Tree.Errors for every contour with a mismatch.
 * Area DEPAREs are first indexed by edge name, and then each valid contour's edges are looked up
 * in that index.
 */
using System.ComponentModel.Design;
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.S57DocumentError.DEPCNT;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.DEPCNT_NS
{
    public class ValdcoInconsistentWithBathy : DocumentAnalizer
    {
        public ValdcoInconsistentWithBathy(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            #region Dictionary of DEPARE 
            // Keeps only edges referenced more than once by valid area DEPAREs that have DRVAL2,
            // such as an edge shared by two areas. An edge used by a single area is never checked.
            var dictDEPARE = (from d in S57Tree.S57Objects.OfType<S57Lib.S57Objects.DEPARE>()
                              where d.DRVAL2.HasValue && d.FRID.PRIM == Object.Feature.PRIM.A
                              where d.FRID.Geometry?.IsValid == true
                              from f in d.FRID.FSPTS
                              select new { FSPT = f, owner = d } into a
                              where a.FSPT.NAME.RCNM == Object.RCNM.VE
                              group a by a.FSPT.NAME into a
                              where a.Count() > 1
                              select a).ToDictionary(a => a.Key, a => (from b in a.ToList() select b.owner).ToList());
            #endregion


            foreach (var depcnt in (from d in S57Tree.S57Objects.OfType<S57Lib.S57Objects.DEPCNT>()
                                    where d.VALDCO.HasValue
                                    where d.FRID.Geometry?.IsValid == true
                                    select d))
            {
                var vridspCO = Edge.GetEdges(depcnt.FRID);
                var VRIDRelated = new List<Object.Spatial.VRID>();
                var relatedObjects = new List<S57Object>();
                foreach (var vridpCO in vridspCO)
                {
                    if (dictDEPARE.ContainsKey(vridpCO.NAME))
                    {
                        #region
                        // Example: areas with DRVAL2 10 and 20 share the edge, so depth is 10, and
                        // a contour with VALDCO 20 counts as a mismatch.
                        double depth = dictDEPARE[vridpCO.NAME].Min(d => d.DRVAL2.Value);
                        #endregion
                        if (depcnt.VALDCO != depth)
                        {
                            #region
                            VRIDRelated.Add(vridpCO);
                            // Of the areas at that depth, only the one with the lowest RCID is
                            // kept, so each mismatched edge adds one area.
                            relatedObjects.AddRange((from d in dictDEPARE[vridpCO.NAME]
                                                     where d.DRVAL2 == depth
                                                     orderby d.FRID.RCID
                                                     select d).Take(1));
                            #endregion
                        }
                    }
                }
                // Several edges can point at the same area, so duplicates are removed before the
                // count.
                relatedObjects = relatedObjects.Distinct().ToList();
                if (relatedObjects.Count > 0)
                {
                    // VRIDRelatedObjects lists the mismatched edges only when some edges matched;
                    // if every edge mismatched, it is null.
                    S57Tree.Errors.Add(new S57Lib.S57DocumentError.DEPCNT.ValdcoInconsistentWithBathy
                    {
                        S57Object = depcnt,
                        RelatedObjects = relatedObjects,
                        VRIDRelatedObjects = vridspCO.Count != VRIDRelated.Count ? VRIDRelated : null
                    });
                }
            }
            return true;
        }
    }
}
