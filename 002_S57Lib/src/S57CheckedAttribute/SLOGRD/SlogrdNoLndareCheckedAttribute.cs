using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.S57ObjectError.SLOGRD;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.SLOGRD
{
    /// <summary>
    /// Check 53a: a SLOGRD that is not covered by a LNDARE area.
    /// </summary>
    public class SlogrdNoLndareCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (!(s57Object.FRID.Geometry?.IsValid ?? false)) return null;
            // Without a valid merged land geometry nothing is covered, so the feature is reported.
            var land = s57Object.FRID.S57Tree.LndareGeometry;
            if ((land?.IsValid ?? false) && Multi.CoveredBy(s57Object.FRID.Geometry, land)) return null;
            return new SlogrdNoLndare { FRID = s57Object.FRID };
        }
    }
}
