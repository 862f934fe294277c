using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Union;
using S57Lib.S57Objects;
using System.Collections.Generic;
using System.Linq;

namespace S57Lib.Geomery
{
    public static class NtsOperations
    {
        /// <summary>
        /// Union of the geometries; null and invalid ones are left out. Null when none is left.
        /// </summary>
        public static Geometry Union(IEnumerable<Geometry> geometries)
        {
            var valid = geometries.Where(g => g?.IsValid ?? false).ToList();
            if (valid.Count == 0)
                return null;
            return new UnaryUnionOp(valid).Union();
        }

        /// <summary>
        /// Union of the features' geometries, as Union(IEnumerable&lt;Geometry&gt;).
        /// </summary>
        public static Geometry Union(List<S57Object> s57Objects)
        {
            return Union(s57Objects.Select(s => s.FRID.Geometry));
        }
    }
}
