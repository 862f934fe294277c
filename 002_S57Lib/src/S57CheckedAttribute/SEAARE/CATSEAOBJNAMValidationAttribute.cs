using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

// =============================================================================
//
//  Objects: SEAARE
//  Violation: Attributes: CATSEA + OBJNAM - at least one must be encoded
//
// =============================================================================
namespace S57Lib.S57CheckedAttribute.SEAARE
{
    /// <summary>
    /// Implementation of CATSEAOBJNAMValidation, the SEAARE twin of CATLNDOBJNAMValidation
    /// </summary>
    public class CATSEAOBJNAMValidationAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // The cast assumes the rule is bound to SEAARE only.
            S57Objects.SEAARE seaare = (S57Objects.SEAARE)s57Object;
            if (!seaare.Attributes.Has(Attr.CATSEA) &&
                !seaare.Attributes.Has(Attr.OBJNAM))
            {
                return new RequiredField("SEAARE", "CATSEA OBJNAM")
                {
                    SpecialXmlMessage = "At least one of CATSEA or OBJNAM needs to be encoded for SEAARE.",
                    S57Object = seaare,
                    SpecialTitle = "OneOfMandAttr"
                };
            }

            return null;
        }
    }
}
