using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

// =============================================================================
//
//  Objects: LNDRGN
//  Violation: Attributes: CATLND + OBJNAM - at least one must be encoded
//
// =============================================================================
namespace S57Lib.S57CheckedAttribute.LNDRGN
{
    /// <summary>
    /// Implementation of CATLNDOBJNAMValidation
    /// </summary>
    public class CATLNDOBJNAMValidationAttribute : S57ObjectCheckedAttribute
    {
        #region Methods

        /// <summary>
        /// Override of Check
        /// </summary>
        /// <param name="s57Object">The s57Object to check</param>
        /// <returns>An Error instance if an error was detected; otherwise 
        /// null</returns>
        internal override Error Check(S57Object s57Object)
        {
            // The cast assumes the rule is bound to LNDRGN only.
            S57Objects.LNDRGN lndrgn = (S57Objects.LNDRGN)s57Object;
            // Check CATLND_OBJNAM_Violation_In_LNDRGN
            if (!lndrgn.Attributes.Has(Attr.CATLND) &&
                !lndrgn.Attributes.Has(Attr.OBJNAM))
            {
                // Both attribute names go into one field string, because the error is that neither
                // is present and not that one particular attribute is missing.
                return new RequiredField("LNDRGN", "CATLND OBJNAM")
                {
                    SpecialXmlMessage = "At least one of CATLND or OBJNAM needs to be encoded for LNDRGN.",
                    S57Object = lndrgn,
                    SpecialTitle = "OneOfMandAttr"
                };
            }

            return null;
        }
        #endregion
    }
}
