/*
 * Reports a MandAttrVal error for an M_NSYS when neither MARSYS nor ORIENT carries a known value.
 */
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;
using S57Lib.S57Attribute;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute.M_NSYS;

public class MARSYSORIENTNullAttribute : S57ObjectCheckedAttribute
{
    internal override Error Check(S57Object s57Object)
    {
        var m_nsys = (S57Objects.M_NSYS)s57Object;

        // If either attribute has a known value, the check passes. An attribute that is present
        // without a value counts as missing here.
        if (!m_nsys.Attributes.HasKnown(Attr.MARSYS) && !m_nsys.Attributes.HasKnown(Attr.ORIENT))
            return new MandAttrVal("MARSYS ORIENT")
            {
                SpecialXmlMessage = "Mandatory attributes MARSYS and ORIENT have not been encoded with a value.",
                S57Object = s57Object
            };

        return null; // success
    }
}
