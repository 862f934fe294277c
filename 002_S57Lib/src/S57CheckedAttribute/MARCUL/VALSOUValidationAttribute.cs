using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

// ============================================================================
//
//     An underwater MARCUL must have VALSOU encoded.
//     Underwater: WATLEV = 3, or WATLEV and QUASOU both unknown,
//     or QUASOU contains 1, or CATMFA = 3.
//     
// ============================================================================

namespace S57Lib.S57CheckedAttribute.MARCUL
{
    /// <summary>
    /// Implementation of VALSOUValidation
    /// </summary>
    public class VALSOUValidationAttribute : S57ObjectCheckedAttribute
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
            // The cast assumes the rule is attached only to MARCUL; the four underwater conditions
            // below are alternatives, so any one of them demands VALSOU.
            S57Objects.MARCUL marcul = (S57Objects.MARCUL)s57Object;
            // Check coreCheck_MARCUL_ValsouValidation
            if ((marcul.Attributes.HasKnown(Attr.WATLEV) && marcul.WATLEV == 3) ||
                (marcul.Attributes.HasUnknown(Attr.WATLEV) && 
                 marcul.Attributes.HasUnknown(Attr.QUASOU)) ||
                 (marcul.Attributes.HasKnown(Attr.QUASOU) && marcul.QUASOU.Contains(1)) ||
                (marcul.Attributes.HasKnown(Attr.CATMFA) && marcul.CATMFA == 3))
              {
                    // Presence alone satisfies the rule; an unknown VALSOU is not reported.
                    if (!marcul.Attributes.Has(Attr.VALSOU))
                    {
                        S57ObjectError.RequiredField error = new S57ObjectError.RequiredField("MARCUL", "VALSOU")
                        { SpecialXmlMessage = "Mandatory attribute VALSOU is missing from underwater MARCUL.",
                            S57Object = marcul };

                        // Depth areas are listed for context; a null result leaves RelatedObjects
                        // null.
                        error.RelatedObjects = marcul.DEPARES()?.Select(d => (S57Object)d).ToList();

                        // This title differs from the class name, so matching on the title must
                        // use this value.
                        error.SpecialTitle = "MarculMissingValsou";
                        return error;
                    }
              }
            return null;
        }
        #endregion
    }
}
