/*
 * Finds vector edges used by exactly one coverage (CATCOV1) object and reports those not bounded
 * by exactly one Group1 pointer. Both queries skip features flagged NoFeatureGeom or lacking
 * spatial pointers, keep only VE pointers, and group them by edge name. Each coverage edge is then
 * looked up in the Group1 map and in VRIDS, which supplies the reported record.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    public class SoteDataLimit : DocumentAnalizer
    {
        public SoteDataLimit(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {
            // A UniqueObjectCount of 1 keeps edges whose pointers all come from one coverage
            // object, even when that object points at the edge twice.
            var soteEdges = S57Tree.CATCOV1.ToList<S57Object>()
                .Where(s => s.FRID.Errors.FirstOrDefault(e => e is Object.FeatureError.NoFeatureGeom) == null && s.FRID.FSPTS != null)
                .SelectMany(s => s.FRID.FSPTS, (s, f) => new { owner = s, fspt = f })
                .Where(a => a.fspt.NAME.RCNM == Object.RCNM.VE)
                .GroupBy(a => a.fspt.NAME)
                .Where(a => S57Object.UniqueObjectCount(a.ToList().Select(b => b.owner)) == 1)
                .ToDictionary(a => a.Key, a => a.ToList().Select(b => b.owner).ToList());

            // There is no uniqueness filter here, so each list holds one owner entry per pointer.
            var dataLimitEdges = S57Tree.Group1
                .Where(s => s.FRID.Errors.FirstOrDefault(e => e is Object.FeatureError.NoFeatureGeom) == null && s.FRID.FSPTS != null)
                .SelectMany(s => s.FRID.FSPTS, (s,f) => new { owner = s, fspt = f })
                .Where(a => a.fspt.NAME.RCNM == Object.RCNM.VE)
                .GroupBy(a => a.fspt.NAME)
                .ToDictionary(a => a.Key, a => a.ToList().Select(b => b.owner).ToList());

            foreach (var sote in soteEdges)
            {
                if (dataLimitEdges.ContainsKey(sote.Key))
                {
                    // A coverage edge that is absent from VRIDS throws here rather than being
                    // skipped.
                    if (!S57Tree.VRIDS.ContainsKey(sote.Key))
                        throw new NotImplementedException();

                    var vrid = S57Tree.VRIDS[sote.Key];
                    var dataLimitObjects = dataLimitEdges[sote.Key];

                    // Count counts pointers, not distinct objects. For example, two Group1
                    // features sharing the edge give 2, so the error lists both of them plus the
                    // coverage owner.
                    if (dataLimitObjects.Count != 1)
                    {
                        dataLimitObjects.AddRange(sote.Value);
                        S57Tree.Errors.Add(new S57DocumentError.SoteDataLimit { VRID = vrid, RelatedObjects = dataLimitObjects });
                    }
                }
                else
                {
                    if (!S57Tree.VRIDS.ContainsKey(sote.Key))
                        throw new NotImplementedException();

                    var vrid = S57Tree.VRIDS[sote.Key];
                    S57Tree.Errors.Add(new S57DocumentError.SoteDataLimit { VRID = vrid, RelatedObjects = sote.Value });
                }
            }
            return true;
        }
    }
}
