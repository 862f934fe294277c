/*
 * Requires a WRECKS object to carry CATWRK, VALSOU or both; otherwise it returns a RequiredField
 * error with its own message and title.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

namespace S57Lib.S57CheckedAttribute.WRECKS
{
    public class CATWRKVALSOUValidationAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // This is a direct cast, so the check must only be applied to WRECKS objects; any
            // other type throws InvalidCastException here.
            var wrecksObject = (S57Lib.S57Objects.WRECKS)s57Object;

            var attrs = wrecksObject.Attributes;

            if (attrs.Has(Attr.CATWRK) == false && attrs.Has(Attr.VALSOU) == false)
            {
                return new RequiredField("WRECKS", "CATWRK VALSOU")
                {
                    S57Object = s57Object,
                    SpecialXmlMessage = "At least one of CATWRK or VALSOU needs to be encoded for WRECKS.",
                    SpecialTitle = "OneOfMandAttr",
                };
            }

            return null;
        }
    }
}
