/*
 * Reports an overhead pipeline whose STATUS contains 4 while CATPIP or PRODCT is present.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.PIPOHD;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.PIPOHD
{
    public class PipohdStatusCatpipProdctCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var pipohdd = (S57Lib.S57Objects.PIPOHD)s57Object;
            if (pipohdd.STATUS == null)
            {
                return null;
            }
            // A STATUS list without 4 passes.
            if (pipohdd.STATUS != null && !pipohdd.STATUS.Contains(4))
            {
                return null;
            }
            var tree = pipohdd.Attributes;
            // Either attribute being present is enough to report. If neither is present, there is
            // no error.
            if (!(tree.Has(Attr.CATPIP) || tree.Has(Attr.PRODCT)))
            {
                return null;
            }
            return new PipohdStatusCatpipProdct { S57Object = s57Object };

        }
    }
}
