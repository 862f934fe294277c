using NetTopologySuite.Geometries;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.DEPARE
{
    /// <summary>
    /// A check for DEPARE with DRVAL1 equal to DRVAL2
    /// </summary>
    public class DepareDrval1EqDrval2CheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Checks for a DEPARE with equal DRVAL1 and DRVAL2 values
        /// </summary>
        /// <param name="s57Object">Acceptable object types for this object check: DEPARE</param>
        /// <returns>An error if DEPARE has DRVAL1 equal to DRVAL2.</returns>
        internal override Errors.Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.Geometry?.IsValid != true) return null;

            // Isolated shallow areas are exempt from this check.
            S57Objects.DEPARE obj = (S57Objects.DEPARE)s57Object;
            if (obj.DEPAREType == DEPAREType.IsolatedShallow) return null;

            // Both values must be present; two nulls do not count as equal.
            if (obj.DRVAL1 != null && obj.DRVAL2 != null)
                if (obj.DRVAL1 == obj.DRVAL2)
                    return new S57ObjectError.DEPARE.DepareDrval1EqDrval2()
                    {
                        S57Object = s57Object
                    };

            return null;
        }
    }
}
