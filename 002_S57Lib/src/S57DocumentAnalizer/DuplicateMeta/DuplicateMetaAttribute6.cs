/*
 * Reports SWPARE objects whose POSACC value equals that of an M_QUAL object whose geometry covers
 * them. Each valid SWPARE carrying POSACC is compared with each valid M_QUAL carrying POSACC.
 * Every match for one SWPARE is listed in a single error added to S57Tree.Errors.
 */
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError.DuplicateMeta;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.DuplicateMeta;

class DuplicateMetaAttribute6(S57Tree s57Tree) : DocumentAnalizer(s57Tree)
{
    public override bool Analize()
    {
        CheckAttribute(Attr.POSACC);
        return true;
    }

    public void CheckAttribute(Attr attr)
    {
        var listS57Normal = S57Tree.S57Objects.Where(s => !s.IsMeta()).
            Where(s => s is SWPARE && s.Attributes.Has(attr))
            .Where(s => s.FRID.Geometry?.IsValid == true).ToList();
        // The meta list is chosen by type alone, with no IsMeta test.
        var listS57Meta = S57Tree.S57Objects.Where(s => s is M_QUAL && s.Attributes.Has(attr)).
            Where(s => s.FRID.Geometry?.IsValid == true).ToList();

        foreach (var s57normal in listS57Normal)
        {
            var relatedObjects = new List<S57Object>();

            foreach (var s57meta in listS57Meta)
            {
                // CoveredBy also accepts a SWPARE lying on the M_QUAL boundary.
                if (s57normal != s57meta &&
                    s57normal.Attributes[attr] == s57meta.Attributes[attr] &&
                    s57normal.FRID.Geometry.CoveredBy(s57meta.FRID.Geometry))
                {
                    relatedObjects.Add(s57meta);
                }
            }

            // A SWPARE without matches produces no error.
            if (relatedObjects.Count > 0)
            {
                S57Tree.Errors.Add(new S57DocumentError.DuplicateMeta.DuplicateMetaAttribute6
                {
                    S57Object = s57normal,
                    RelatedObjects = relatedObjects,
                    Attr = attr
                });
            }
        }
    }
}
