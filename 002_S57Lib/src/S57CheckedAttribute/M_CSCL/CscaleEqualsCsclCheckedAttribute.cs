/*
 * Reports an M_CSCL whose CSCALE equals the dataset's DSPM compilation scale.
 */
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.M_CSCL;

public class CscaleEqualsCsclCheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Errors.Error Check(S57Object s57Object)
    {
        var m_cscl = (S57Objects.M_CSCL)s57Object;

        // A null CSCALE never matches, so an unencoded scale passes.
        if (m_cscl.CSCALE != null && m_cscl.CSCALE == s57Object.FRID.S57Tree.DSPM.CSCL)
            return new S57ObjectError.M_CSCL.CscaleEqualsCscl
            {
                S57Object = s57Object
            };

        return null; // success
    }
}
