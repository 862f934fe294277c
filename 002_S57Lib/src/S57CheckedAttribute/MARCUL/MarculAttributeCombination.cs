/*
 * Checks the WATLEV, VALSOU and QUASOU combination on a MARCUL feature. Each known WATLEV value
 * has its own pass branches, and every combination that no branch passes falls through to one
 * MarculAttributeCombination error. A feature without WATLEV passes outright.
 */
using S57Lib.S57ObjectError.MARCUL;
using S57Lib.S57Objects;
using S57Lib.S57Attribute;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute.MARCUL;

public class MarculAttributeCombination : S57ObjectCheckedAttribute
{
    internal override Error Check(S57Object s57Object)
    {
        var m_marcul = (S57Objects.MARCUL)s57Object;

        if (!m_marcul.Attributes.Has(Attr.WATLEV))
            return null;

        if (m_marcul.WATLEV != null)
        {
            // WATLEV 1, 2 or 7 passes only when neither VALSOU nor QUASOU is encoded.
            if (m_marcul.WATLEV == 1 ||
                m_marcul.WATLEV == 2 ||
                m_marcul.WATLEV == 7)
            {
                if (!(m_marcul.Attributes.Has(Attr.VALSOU) ||
                      m_marcul.Attributes.Has(Attr.QUASOU)))
                    return null;
            }
            else if (m_marcul.WATLEV == 4)
            {
                if (m_marcul.VALSOU == null)
                {
                    // && binds tighter than ||, so this passes when QUASOU contains 2 or QUASOU is
                    // absent. For example, no VALSOU with QUASOU [2] passes, while QUASOU [6]
                    // errors.
                    if ((m_marcul.QUASOU != null) && (m_marcul.QUASOU.Contains(2)) ||
                        !m_marcul.Attributes.Has(Attr.QUASOU))
                        return null;
                }
                else if (m_marcul.VALSOU < 0)
                {
                    // A negative VALSOU passes if QUASOU is absent or holds any of 1, 3, 4, 6, 8
                    // or 9. A VALSOU of 0 or more has no pass branch, so WATLEV 4 with VALSOU 1.5
                    // errors.
                    if (m_marcul.QUASOU != null &&
                        m_marcul.QUASOU.Exists(x => x is 1 or 3 or 4 or 6 or 8 or 9) ||
                        !m_marcul.Attributes.Has(Attr.QUASOU))
                        return null;
                }
            }
            else if (m_marcul.WATLEV == 5)
            {
                if (m_marcul.VALSOU == null)
                {
                    if (m_marcul.QUASOU != null && (m_marcul.QUASOU.Contains(2)) ||
                        !m_marcul.Attributes.Has(Attr.QUASOU))
                        return null;
                }
                else if (m_marcul.VALSOU == 0)
                {
                    // These are the WATLEV 4 rules, except that VALSOU must equal exactly 0.
                    if (m_marcul.QUASOU != null &&
                        m_marcul.QUASOU.Exists(x => x is 1 or 3 or 4 or 6 or 8 or 9) ||
                        !m_marcul.Attributes.Has(Attr.QUASOU))
                        return null;
                }
            }
            else if (m_marcul.WATLEV == 3)
            {
                // VALSOU must be present without a value; otherwise a positive VALSOU uses the
                // QUASOU list above.
                if (m_marcul.Attributes.HasUnknown(Attr.VALSOU))
                {
                    if (m_marcul.QUASOU != null && (m_marcul.QUASOU.Contains(2)) ||
                        !m_marcul.Attributes.Has(Attr.QUASOU))
                        return null;
                }
                else if (m_marcul.VALSOU > 0)
                {
                    if (m_marcul.QUASOU != null &&
                        m_marcul.QUASOU.Exists(x => x is 1 or 3 or 4 or 6 or 8 or 9) ||
                        !m_marcul.Attributes.Has(Attr.QUASOU))
                        return null;
                }
            }
        }
        else
        {
            // With WATLEV present but valueless, only an unknown VALSOU under the QUASOU 2 rule
            // passes.
            if (m_marcul.Attributes.HasUnknown(Attr.WATLEV) &&
                m_marcul.Attributes.HasUnknown(Attr.VALSOU))
                if (m_marcul.QUASOU != null && (m_marcul.QUASOU.Contains(2)) ||
                    !m_marcul.Attributes.Has(Attr.QUASOU))
                    return null;
        }

        // This is also reached for WATLEV values other than 1, 2, 3, 4, 5 and 7.
        return new S57ObjectError.MARCUL.MarculAttributeCombination
        {
            S57Object = s57Object
        };
    }
}
