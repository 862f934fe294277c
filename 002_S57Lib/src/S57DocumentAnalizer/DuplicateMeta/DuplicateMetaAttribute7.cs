/*
 * Reports non-meta objects of any type whose MARSYS value equals that of an M_NSYS object covering
 * them. Both sides are filtered with HasKnown rather than Has. All covering M_NSYS matches for one
 * object are gathered into a single error in S57Tree.Errors.
 */
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError.DuplicateMeta;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.DuplicateMeta;

class DuplicateMetaAttribute7(S57Tree s57Tree) : DocumentAnalizer(s57Tree)
{
    public override bool Analize()
    {
        CheckAttribute(Attr.MARSYS);
        return true;
    }

    public void CheckAttribute(Attr attr)
    {
        var listS57Normal = S57Tree.S57Objects.Where(s => !s.IsMeta()).Where(s => s.Attributes.HasKnown(attr))
            .Where(s => s.FRID.Geometry?.IsValid == true).ToList();
        // The meta list is chosen by type alone, with no IsMeta test.
        var listS57Meta = S57Tree.S57Objects.Where(s => s is M_NSYS && s.Attributes.HasKnown(attr)).
            Where(s => s.FRID.Geometry?.IsValid == true).ToList();

        foreach (var s57normal in listS57Normal)
        {
            var relatedObjects = new List<S57Object>();

            foreach (var s57meta in listS57Meta)
            {
                // CoveredBy counts geometry lying on the M_NSYS boundary as covered.
                if (s57normal != s57meta &&
                    s57normal.Attributes[attr] == s57meta.Attributes[attr] &&
                    s57normal.FRID.Geometry.CoveredBy(s57meta.FRID.Geometry))
                {
                    relatedObjects.Add(s57meta);
                }
            }

            // An object without matches produces no error.
            if (relatedObjects.Count>0)
            {
                S57Tree.Errors.Add(new S57DocumentError.DuplicateMeta.DuplicateMetaAttribute7
                {
                    S57Object = s57normal,
                    RelatedObjects = relatedObjects,
                    Attr = attr
                });
            }
        }
    }
}
