using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

// ============================================================================
//
//  A MARCUL that is underwater (VALSOU > 0, or CATMFA encoded without
//  VALSOU) must have WATLEV encoded.
//
// ============================================================================



namespace S57Lib.S57CheckedAttribute.MARCUL
{
    /// <summary>
    /// Implementation of MarculMissingWatlev
    /// </summary>
    public class MarculMissingWatlevAttribute : S57ObjectCheckedAttribute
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
            // The cast assumes this rule is only attached to MARCUL objects; any other type throws
            // InvalidCastException here.
            S57Objects.MARCUL marcul = (S57Objects.MARCUL)s57Object;

            uint rcid = marcul.FRID.RCID;

            // Check coreCheck_MARCUL_MarculMissingWatlev
            if ((marcul.VALSOU > 0.0 && marcul.VALSOU != null) || (marcul.VALSOU == null && marcul.CATMFA != null))
              {
                // Has tests presence only, so a WATLEV encoded with an unknown value still
                // satisfies the rule.
                if (!marcul.Attributes.Has(Attr.WATLEV))
                  {
                      S57ObjectError.RequiredField error =  new S57ObjectError.RequiredField("MARCUL", "WATLEV")
                      {SpecialXmlMessage = "Mandatory attribute WATLEV is missing from underwater MARCUL.", S57Object = marcul};

                      // Related depth areas are attached for context; when DEPARES returns null
                      // the error simply carries no related objects.
                      error.RelatedObjects = marcul.DEPARES()?.Select(d => (S57Object)d).ToList();

                      error.SpecialTitle = "MarculMissingWatlev";
                    return error;
                  }
              }
            
            // A MARCUL with VALSOU of zero or below, or with neither VALSOU nor CATMFA, is not
            // treated as underwater here.
            return null;
        }
        #endregion
    }
}
