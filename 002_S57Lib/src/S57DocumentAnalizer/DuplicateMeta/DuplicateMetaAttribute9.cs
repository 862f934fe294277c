/*
 * Reports LIGHTS objects whose VERDAT value equals that of an M_VDAT meta object covering them.
 * Each light with a HasKnown VERDAT and a valid geometry is compared with every such M_VDAT. All
 * matches for one light form one error in S57Tree.Errors.
 */
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError.DuplicateMeta;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.DuplicateMeta;

class DuplicateMetaAttribute9(S57Tree s57Tree) : DocumentAnalizer(s57Tree)
{
    public override bool Analize()
    {
        CheckAttribute(Attr.VERDAT);
        return true;
    }

    public void CheckAttribute(Attr attr)
    {
        var listS57Normal = S57Tree.S57Objects.Where(s => !s.IsMeta()).Where(s => s is LIGHTS && s.Attributes.HasKnown(attr)).
            Where(s => s.FRID.Geometry?.IsValid == true).ToList();
        // Unlike the MARSYS checks, this meta list also requires IsMeta besides the M_VDAT type.
        var listS57Meta = S57Tree.S57Objects.Where(s => s.IsMeta()).
            Where(s => s is M_VDAT && s.Attributes.HasKnown(attr))
            .Where(s => s.FRID.Geometry?.IsValid == true).ToList();

        foreach (var s57normal in listS57Normal)
        {
            var relatedObjects = new List<S57Object>();
            foreach (var s57meta in listS57Meta)
            {
                // CoveredBy counts a light lying on the M_VDAT boundary as covered.
                if (s57normal != s57meta &&
                    s57normal.Attributes[attr] == s57meta.Attributes[attr] &&
                    s57normal.FRID.Geometry.CoveredBy(s57meta.FRID.Geometry))
                {
                    relatedObjects.Add(s57meta);
                }
            }

            // A light without matches produces no error.
            if (relatedObjects.Count>0)
            {
                S57Tree.Errors.Add(new S57DocumentError.DuplicateMeta.DuplicateMetaAttribute9
                {
                    S57Object = s57normal,
                    RelatedObjects = relatedObjects,
                    Attr = attr
                });
            }
        }
    }
}
