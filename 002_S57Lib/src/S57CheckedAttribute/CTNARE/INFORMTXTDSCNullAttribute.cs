/*
 * Reports a CTNARE as a MandAttrVal error when INFORMTXTDSCRequiredAttribute.Check returns false,
 * that is when INFORM and TXTDSC are both null. The RequiredField error that class raises itself
 * is not used here.
 */
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.CTNARE
{
    /// <summary>
    /// A Checked attribute object CTNARE, for INFORM and TXTDSC.
    /// </summary>
    public class INFORMTXTDSCNullAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {
            if (!INFORMTXTDSCRequiredAttribute.Check((S57Objects.CTNARE)s57Object))
                return new S57ObjectError.MandAttrVal("INFORM TXTDSC")
                {
                    SpecialXmlMessage = "Mandatory attributes INFORM and TXTDSC have not been encoded with a value.",
                    S57Object = s57Object,
                };
            return null;
        }
    }
}
