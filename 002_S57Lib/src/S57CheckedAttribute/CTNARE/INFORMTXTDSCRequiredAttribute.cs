using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

namespace S57Lib.S57CheckedAttribute.CTNARE
{
    /// <summary>
    /// A Checked attribute object CTNARE, for INFORM and TXTDSC.
    /// </summary>
    public class INFORMTXTDSCRequiredAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Returns false only when both are null; an empty string counts as present.
        /// </summary>
        public static bool Check(S57Objects.CTNARE cTNARE)
        {
            //Program ignores if blank in XML (needs null vs. empty)
            if (cTNARE.INFORM == null && cTNARE.TXTDSC == null)
                return false;
            return true;
        }

        internal override Errors.Error Check(S57Object s57Object)
        {
            if (!Check((S57Objects.CTNARE)s57Object))
                return new RequiredField("CTNARE", "INFORM TXTDSC")
                {
                    SpecialXmlMessage = "At least one of INFORM or TXTDSC needs to be encoded for CTNARE.",
                    S57Object = s57Object,
                    SpecialTitle = "OneOfMandAttr"
                };
            return null;
        }
    }
}
