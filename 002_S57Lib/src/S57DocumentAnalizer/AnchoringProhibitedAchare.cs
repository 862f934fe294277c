/*
 * Finds features whose RESTRN list includes 1 and reports, for each one, the ACHARE areas whose
 * CATACH does not contain 8 and whose geometry is CoveredBy or Overlaps that feature's geometry.
 * Both sets keep only objects with valid geometry. Every pair is tested, so the cost grows with
 * the product of the two counts.
 */
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    public class AnchoringProhibitedAchare : DocumentAnalizer
    {
        public AnchoringProhibitedAchare(S57Tree s57Tree) : base(s57Tree)
        {
        }
        public override bool Analize()
        {
            var anchoringRestrictedObjects = S57Tree.S57Objects
                .Where(s =>
                {
                    // RESTRN is read by reflection, so any class with such a property qualifies. A
                    // missing property, or a value not of type List<int>, becomes null and
                    // excludes the object.
                    var val = s.GetType().GetProperty(Attr.RESTRN.ToString())?.GetValue(s) as List<int>;
                    if (val == null) return false;
                    if (val.Contains(1) == false) return false;
                    return true;
                })
                .Where(g => g.FRID.Geometry?.IsValid ?? false)
                .ToList();

            var restrictedAreas = S57Tree.S57Objects
                .OfType<ACHARE>()
                .Where(a => a.CATACH == null || (a.CATACH != null && a.CATACH.Contains(8) == false))
                .Where(g => g.FRID.Geometry?.IsValid ?? false)
                .ToList();

            foreach (var s in anchoringRestrictedObjects)
            {
                var relObjects = new List<S57Object>();

                foreach (var d in restrictedAreas)
                    if (d.FRID.Geometry.CoveredBy(s.FRID.Geometry) || d.FRID.Geometry.Overlaps(s.FRID.Geometry))
                        relObjects.Add(d);

                if (relObjects.Count > 0)
                {
                    var err = new S57DocumentError.AnchoringProhibitedAchare() { S57Object = s, RelatedObjects = relObjects };

                    S57Tree.Errors.Add(err);
                }
            }

            return true;
        }
    }
}
