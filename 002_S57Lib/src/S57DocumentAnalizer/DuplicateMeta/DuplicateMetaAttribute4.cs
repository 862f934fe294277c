/*
 * Reports non-meta objects whose QUASOU value equals that of an M_SREL meta object whose geometry
 * covers them. Each object is tested against every valid M_SREL carrying QUASOU. All matches for
 * one object go into a single error in S57Tree.Errors.
 */
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError.DuplicateMeta;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.DuplicateMeta;

class DuplicateMetaAttribute4(S57Tree s57Tree) : DocumentAnalizer(s57Tree)
{
    public override bool Analize()
    {
        CheckAttribute(Attr.QUASOU);
        return true;
    }

    public void CheckAttribute(Attr attr)
    {
        // Soundings stored as MultiPoint are left out entirely; a SOUNDG with any other geometry
        // type is still checked.
        var listS57Normal = S57Tree.S57Objects
            .Where(s => !s.IsMeta())
            .Where(s => s.Attributes.Has(attr))
            .Where(s => s.FRID.Geometry?.IsValid == true)
            .Where(s => !(s is SOUNDG && s.FRID.Geometry is { GeometryType: "MultiPoint" })).ToList();

        var listS57Meta = S57Tree.S57Objects.Where(s => s.IsMeta())
            .Where(s => s is M_SREL && s.Attributes.Has(attr))
            .Where(s => s.FRID.Geometry?.IsValid == true).ToList();

        foreach (var s57normal in listS57Normal)
        {
            var relatedObjects = new List<S57Object>();
            foreach (var s57meta in listS57Meta)
            {
                // CoveredBy also accepts geometry lying on the M_SREL boundary.
                if (s57normal != s57meta &&
                    s57normal.Attributes[attr] == s57meta.Attributes[attr]
                    && s57normal.FRID.Geometry.CoveredBy(s57meta.FRID.Geometry))
                {
                    relatedObjects.Add(s57meta);
                }
            }

            // An object without matches produces no error.
            if (relatedObjects.Count > 0)
            {
                S57Tree.Errors.Add(new S57DocumentError.DuplicateMeta.DuplicateMetaAttribute4
                {
                    S57Object = s57normal,
                    RelatedObjects = relatedObjects,
                    Attr = attr
                });
            }
        }
    }
}
