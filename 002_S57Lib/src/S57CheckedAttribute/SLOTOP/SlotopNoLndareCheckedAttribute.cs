using NetTopologySuite.Operation.RelateNG;
using S57Lib.Errors;
using S57Lib.S57ObjectError.SLOTOP;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.SLOTOP
{
    /// <summary>
    /// Check 53b: a SLOTOP that is not within a LNDARE area; lying on the land boundary only is
    /// not within.
    /// </summary>
    public class SlotopNoLndareCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (!(s57Object.FRID.Geometry?.IsValid ?? false)) return null;
            // Without a valid merged land geometry nothing is within it, so the feature is reported.
            var land = s57Object.FRID.S57Tree.LndareGeometry;
            if ((land?.IsValid ?? false) && RelateNG.Relate(s57Object.FRID.Geometry, land, RelatePredicate.Within())) return null;
            return new SlotopNoLndare { FRID = s57Object.FRID };
        }
    }
}
