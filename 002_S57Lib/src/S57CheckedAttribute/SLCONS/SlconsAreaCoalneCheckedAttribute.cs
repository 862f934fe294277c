using NetTopologySuite.Operation.RelateNG;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.SLCONS
{
    /// <summary>
    /// Check 51b: an area SLCONS with WATLEV 1, 2 or absent, within land, that shares an edge with
    /// a COALNE.
    /// </summary>
    public class SlconsAreaCoalneCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var slcons = (S57Objects.SLCONS)s57Object;
            if (slcons.FRID.PRIM != PRIM.A || slcons.FRID.FSPTS == null) return null;
            if (slcons.WATLEV != null && slcons.WATLEV != 1 && slcons.WATLEV != 2) return null;
            if (!(slcons.FRID.Geometry?.IsValid ?? false)) return null;
            var land = slcons.FRID.S57Tree.LndareGeometry;
            if (!(land?.IsValid ?? false)) return null;
            // RelateNG accepts the merged land even when it is a geometry collection.
            if (!RelateNG.Relate(slcons.FRID.Geometry, land, RelatePredicate.Within())) return null;
            if (!SlconsLineCoalneCheckedAttribute.SharedCoalneEdges(slcons, out var rels, out var vRIDs)) return null;
            return new S57ObjectError.SLCONS.SlconsAreaCoalne
            {
                S57Object = slcons,
                RelatedObjects = rels,
                VRIDRelatedObjects = vRIDs
            };
        }
    }
}
