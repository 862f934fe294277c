using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Union;
using System.Collections.Generic;
using System.Linq;

namespace S57Lib.Geomery
{
    public static class Multi
    {
        /// <summary>
        /// Covered-by test that also takes geometry collections, mixed ones included, on either
        /// side (the plain NTS test refuses them). Each part of the geometry must lie in the cover;
        /// a line may lie partly in the cover's areas and partly on its lines. False when either
        /// geometry is null.
        /// </summary>
        public static bool CoveredBy(Geometry geometry, Geometry cover)
        {
            if (geometry == null || cover == null)
                return false;
            if (geometry.OgcGeometryType == OgcGeometryType.GeometryCollection)
                return Enumerable.Range(0, geometry.NumGeometries).All(i => CoveredBy(geometry.GetGeometryN(i), cover));
            if (cover.OgcGeometryType != OgcGeometryType.GeometryCollection)
                return geometry.CoveredBy(cover);

            var parts = new List<Geometry>();
            Flatten(cover, parts);
            var areas = Union(parts.Where(p => p.Dimension == Dimension.Surface));
            var lines = Union(parts.Where(p => p.Dimension == Dimension.Curve));
            switch (geometry.Dimension)
            {
                case Dimension.Surface:
                    return areas != null && geometry.CoveredBy(areas);
                case Dimension.Curve:
                    var rest = areas == null ? geometry : geometry.Difference(areas);
                    return rest.IsEmpty || (lines != null && rest.CoveredBy(lines));
                default:
                    return parts.Any(p => geometry.CoveredBy(p));
            }
        }

        private static void Flatten(Geometry geometry, List<Geometry> parts)
        {
            if (geometry.OgcGeometryType == OgcGeometryType.GeometryCollection)
                for (int i = 0; i < geometry.NumGeometries; i++)
                    Flatten(geometry.GetGeometryN(i), parts);
            else if (!geometry.IsEmpty)
                parts.Add(geometry);
        }

        private static Geometry Union(IEnumerable<Geometry> geometries)
        {
            var list = geometries.ToList();
            return list.Count == 0 ? null : new UnaryUnionOp(list).Union();
        }
    }
}
