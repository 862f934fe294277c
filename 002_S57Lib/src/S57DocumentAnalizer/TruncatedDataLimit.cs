/*
 * Reports data-limit edges of area features that no CATCOV 1 coverage feature shares. Area
 * pointers with usage C are grouped by edge name, and names missing from the coverage pointer list
 * keep their owners. Each such name found in VRIDS yields one TruncatedDataLimit error.
 */
using S57Lib.S57Objects;
using S57Lib.Errors;
using S57Lib.Object.Spatial;
using S57Lib.Object;
using NetTopologySuite.Geometries;

namespace S57Lib.S57DocumentAnalizer
{
    public class TruncatedDataLimit : DocumentAnalizer
    {
        public TruncatedDataLimit(S57Tree s57Tree) : base(s57Tree)
        {
            
        }

        public override bool Analize()
        {
            // Maps each edge name that is not on the coverage limit to the area features pointing
            // at it.
            var truncateObjectsWithNotSpoiledEdges = new Dictionary<Object.NAME, List<S57Object>>();

            // Only area (PRIM A) features that have spatial pointers are read, and of their
            // pointers only those marked USAG C are kept.
            var edgesTruncated = S57Tree.S57Objects
                .Where(s => s.FRID.PRIM == Object.Feature.PRIM.A && s.FRID.FSPTS != null)
                .Where(s => s.FRID.Errors.OfType<Object.FeatureError.NoFeatureGeom>().Count() == 0) //объекты без геометрии фильтруем
                .SelectMany(s => s.FRID.FSPTS, (s, f) => new { owner = s, fspt = f })
                .Where(a => a.fspt.USAG == Object.USAG.C)
                .Select(a => new { edgeName = a.fspt.NAME, owner = a.owner })
                .GroupBy(e => e.edgeName)
                .ToList();

            // Unlike the area query, this does not skip coverage features with
            // NoFeatureGeom errors.
            var notTruncatedipplications = S57Tree.S57Objects.OfType<M_COVR>()
                .Where(s => s.CATCOV == 1 && s.FRID.FSPTS != null)
                .SelectMany(s => s.FRID.FSPTS, (s, f) => new{ fspt = f})
                .Select(a => a.fspt.NAME)
                .ToList();

            foreach (var possibleError in edgesTruncated)
            {
                // An edge that any CATCOV 1 coverage feature also points at is not treated as
                // truncated and is dropped here.
                if (!notTruncatedipplications.Contains(possibleError.Key))
                {
                    // Add never meets a duplicate key, because GroupBy yields each edge name once.
                    truncateObjectsWithNotSpoiledEdges.Add(possibleError.Key, new List<S57Object>());
                    foreach (var v in possibleError)
                    {
                        truncateObjectsWithNotSpoiledEdges[possibleError.Key].Add(v.owner);
                    }
                }
            }

            foreach (var truncateObjectWithNotSpoiledEdges in truncateObjectsWithNotSpoiledEdges)
            {
                // Edge names without a VRIDS entry produce no error.
                if(S57Tree.VRIDS.ContainsKey(truncateObjectWithNotSpoiledEdges.Key))
                    S57Tree.Errors.Add(new S57DocumentError.TruncatedDataLimit() { VRID = S57Tree.VRIDS[truncateObjectWithNotSpoiledEdges.Key], RelatedObjects = truncateObjectWithNotSpoiledEdges.Value});
            }
            return true;
        }
    }
}
