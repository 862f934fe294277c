/*
 * Turns each group in S57Tree.DuplicateAttrGeometryFeatures into errors. Every member except the
 * last gets a DuplicateFeatures error listing the members after it, so [a, b, c] yields a with [b,
 * c] and b with [c]. A group with one member yields none.
 */
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.Object.Spatial;
using S57Lib.Object.Feature;

namespace S57Lib.S57DocumentAnalizer
{
    public class DuplicateFeaturesAnalizer : DocumentAnalizer
    {
        public DuplicateFeaturesAnalizer(S57Tree s57Tree) : base(s57Tree)
        {

        }
        public override bool Analize()
        {
            foreach (var d1d2 in S57Tree.DuplicateAttrGeometryFeatures)
            {
                for (int i = 0; i < d1d2.Count() - 1; i++)
                {
                    S57Tree.Errors.Add(new DuplicateFeatures()
                    {
                        S57Object = d1d2[i],
                        RelatedObjects = d1d2.Skip(i + 1).ToList()
                    });
                }
            }
            return true; 
        }
    }
}
