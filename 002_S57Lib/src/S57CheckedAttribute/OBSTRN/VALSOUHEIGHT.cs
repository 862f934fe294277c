/*
 * Reports an OBSTRN that has neither VALSOU nor HEIGHT, as a RequiredField error with a fixed
 * message and the OneOfMandAttr title. Either attribute alone passes.
 */
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

namespace S57Lib.S57CheckedAttribute.OBSTRN
{
    public class VALSOUHEIGHT : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var obstrn = (S57Objects.OBSTRN)s57Object;
            // VALSOU is tested by attribute name through IsNull, and HEIGHT through its nullable
            // property.
            if (obstrn.IsNull("VALSOU"))
            {
                if (!obstrn.HEIGHT.HasValue)
                    return new RequiredField("OBSTRN", "VALSOU HEIGHT")
                    {
                        S57Object = s57Object,
                        SpecialXmlMessage = "At least one of VALSOU or HEIGHT needs to be encoded for OBSTRN.",
                        SpecialTitle ="OneOfMandAttr"
                    };
            }
            return null;
        }
    }
}
