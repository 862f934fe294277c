/*
 * Reports a GATCON that has a known VERDAT but no VERCLR.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

namespace S57Lib.S57CheckedAttribute.GATCON
{
    public class GatconVerdatNoVerclrCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            S57Object.AttributeDictionary attrs = ((S57Objects.GATCON) s57Object).Attributes;

            // VERDAT is tested with HasKnown but VERCLR only with Has, so the two attributes are
            // held to different tests.
            if (attrs.HasKnown(Attr.VERDAT) && !attrs.Has(Attr.VERCLR))
                return new S57ObjectError.GATCON.GatconVerdatNoVerclr
                {
                    S57Object = s57Object
                };

            return null;
        }
    }
}
