/*
 * Requires an M_ACCY feature to encode at least one of four accuracy attributes. It reports a
 * RequiredField error titled OneOfMandAttr when none is present.
 */
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;
using S57Lib.S57Attribute;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute.M_ACCY;

public class HoraccVeraccPosaccSouacc : S57ObjectCheckedAttribute
{
    internal override Error Check(S57Object s57Object)
    {
        var m_accy = (S57Objects.M_ACCY)s57Object;

        // At least one of HORACC, VERACC, POSACC or SOUACC must be encoded
        if (!(m_accy.Attributes.Has(Attr.HORACC) || m_accy.Attributes.Has(Attr.VERACC) ||
              m_accy.Attributes.Has(Attr.POSACC) || m_accy.Attributes.Has(Attr.SOUACC)))
            return new RequiredField("M_ACCY", "HORACC VERACC POSACC SOUACC")
            {
                S57Object = s57Object,
                SpecialXmlMessage =
                "At least one of HORACC, VERACC, POSACC or SOUACC needs to be encoded for M_ACCY.",
                SpecialTitle = "OneOfMandAttr"
            };

        // Presence alone satisfies the check; the attribute values are not inspected.
        return null; // success
    }
}
