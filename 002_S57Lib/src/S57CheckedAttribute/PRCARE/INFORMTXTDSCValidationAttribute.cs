/*
 * Requires a PRCARE to carry INFORM or TXTDSC. If both are absent, it returns a RequiredField
 * error titled OneOfMandAttr.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.PRCARE
{
    public class INFORMTXTDSCValidationAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var prcare = (S57Lib.S57Objects.PRCARE)s57Object;

            // Presence of either attribute is enough. Only the case where both are absent is
            // reported.
            if (!prcare.Attributes.Has(Attr.INFORM) && !prcare.Attributes.Has(Attr.TXTDSC))
            {
                return new RequiredField
                    ("PRCARE",
                        $"{Attr.INFORM} {Attr.TXTDSC}")
                    { 
                        SpecialXmlMessage = $"At least one of {Attr.INFORM} or {Attr.TXTDSC} needs to be encoded for PRCARE.",
                        S57Object = prcare,
                        SpecialTitle = "OneOfMandAttr"
                    };
            }
            return null;
        }
    }
}
