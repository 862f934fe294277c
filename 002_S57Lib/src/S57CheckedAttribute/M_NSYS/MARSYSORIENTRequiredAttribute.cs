/*
 * Requires an M_NSYS to encode MARSYS or ORIENT, and reports a OneOfMandAttr RequiredField error
 * otherwise.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;
using S57Lib.S57Attribute;

namespace S57Lib.S57CheckedAttribute.M_NSYS;

public class MARSYSORIENTRequiredAttribute : S57ObjectCheckedAttribute
{
    /// <summary>
    /// This public overload tests presence only: an attribute encoded without a value still
    /// satisfies it.
    /// </summary>
    public static bool Check(S57Objects.M_NSYS m_NSYS)
    {
        return m_NSYS.Attributes.Has(Attr.MARSYS) || m_NSYS.Attributes.Has(Attr.ORIENT);
    }
    internal override Error Check(S57Object s57Object)
    {
        var m_nsys = (S57Objects.M_NSYS)s57Object;

        // The error fires only when both attributes are absent.
        if (!Check(m_nsys))
            return new RequiredField("M_NSYS", "MARSYS ORIENT")
            {
                SpecialXmlMessage = "At least one of MARSYS or ORIENT needs to be encoded for M_NSYS.",
                S57Object = s57Object,
                SpecialTitle = "OneOfMandAttr"
            };

        return null; // success
    }
}
