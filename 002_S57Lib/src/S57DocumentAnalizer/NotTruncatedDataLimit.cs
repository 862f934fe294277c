/*
 * Reports area features that use, with USAG E, an edge that a data-coverage feature also uses in
 * the same direction. Area features without a NoFeatureGeom error become one pair per spatial
 * reference. The pairs are grouped by referenced record name, and a group is kept only when an
 * M_COVR with CATCOV 1 is among its owners. Groups are taken in key order, and Analize always
 * returns true.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    public class NotTruncatedDataLimit : DocumentAnalizer
    {
        public NotTruncatedDataLimit(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize()
        {
            foreach (var group in S57Tree.S57Objects
                .Where(s => s.FRID.PRIM == PRIM.A && s.FRID.Errors.FirstOrDefault(e => e is S57Lib.Object.FeatureError.NoFeatureGeom) == null && s.FRID.FSPTS != null)
                .SelectMany(s => s.FRID.FSPTS, (s, f) => new { FSPT = f, OWNER = s })
                .GroupBy(a => a.FSPT.NAME)
                .Where(g => g.FirstOrDefault(a => a.OWNER is M_COVR m && m.CATCOV == 1) != null)
                .ToList()
                .OrderBy(g => g.Key)
                .ToList())
            {
                var mcovrORNT = group.FirstOrDefault(a => a.OWNER is M_COVR m && m.CATCOV == 1).FSPT.ORNT;
                // A group is skipped when its coverage references disagree on ORNT.
                if (group.FirstOrDefault(a => a.OWNER is M_COVR m && m.CATCOV == 1 && a.FSPT.ORNT != mcovrORNT) == null)
                {
                    // Owners with USAG E in the coverage direction become the related objects. The
                    // coverage feature itself is included when its own usage is E.
                    var em = group.Where(a => a.FSPT.USAG == USAG.E && a.FSPT.ORNT == mcovrORNT).Select(a => a.OWNER).ToList();
                    if (em.Count > 0)
                        S57Tree.Errors.Add(new S57Lib.S57DocumentError.NotTruncatedDataLimit() { VRID = S57Tree.VRIDS[group.Key], RelatedObjects = em });
                }
            }
            return true;
        }
    }
}
