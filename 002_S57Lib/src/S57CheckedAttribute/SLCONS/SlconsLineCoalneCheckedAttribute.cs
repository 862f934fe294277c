using System.Collections.Generic;
using System.Linq;
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.SLCONS
{
    /// <summary>
    /// Check 51a: a line SLCONS that shares an edge with a COALNE.
    /// </summary>
    public class SlconsLineCoalneCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.PRIM != PRIM.L || s57Object.FRID.FSPTS == null) return null;
            if (!SharedCoalneEdges(s57Object, out var rels, out var vRIDs)) return null;
            return new S57ObjectError.SLCONS.SlconsLineCoalne
            {
                S57Object = s57Object,
                RelatedObjects = rels,
                VRIDRelatedObjects = vRIDs
            };
        }

        /// <summary>
        /// The COALNEs that share spatial records with the feature, and those records (each once).
        /// </summary>
        internal static bool SharedCoalneEdges(S57Object s57Object, out List<S57Object> rels, out List<VRID> vRIDs)
        {
            rels = new List<S57Object>();
            var shared = new List<VRID>();
            foreach (var coalne in s57Object.FRID.S57Tree.S57Objects.OfType<S57Objects.COALNE>().ToList())
            {
                // A COALNE without spatial pointers cannot share edges.
                if (coalne.FRID.FSPTS == null) continue;
                var coins = Coincident.CoincidentVrids(s57Object.FRID, coalne.FRID);
                if (coins.Count > 0)
                {
                    rels.Add(coalne);
                    shared.AddRange(coins);
                }
            }
            vRIDs = shared.Distinct().ToList();
            return rels.Count > 0;
        }
    }
}
