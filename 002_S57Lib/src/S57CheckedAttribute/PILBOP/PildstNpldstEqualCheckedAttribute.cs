/*
 * Reports a pilot boarding place whose PILDST and NPLDST attributes are both known and hold the
 * same value.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.PILBOP;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.PILBOP
{
    public class PildstNpldstEqualCheckedAttribute : S57ObjectCheckedAttribute
    {

        internal override Error Check(S57Object s57Object)
        {
            var tree = s57Object.Attributes;

            if (!(tree.HasKnown(Attr.PILDST))) return null;
            if (!(tree.HasKnown(Attr.NPLDST))) return null;

            // Different values pass. Equality is tested with != on whatever the attribute indexer
            // returns.
            if (tree[Attr.PILDST] != tree[Attr.NPLDST]) return null;
            return new PildstNpldstEqual
            {
                S57Object = s57Object
            };
        }
    }
}
