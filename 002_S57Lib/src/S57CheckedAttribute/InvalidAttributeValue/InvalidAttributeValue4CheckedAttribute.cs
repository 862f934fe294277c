using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57AttributeDescription;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.InvalidAttributeValue;

namespace S57Lib.S57CheckedAttribute.InvalidAttributeValue
{
    using S57Lib.S57Objects;
    /// <summary>
    /// A value 2 of T_MTOD requires the presence of methods to compute tidal corrections as described by at least one of the following attributes:
    ///
    /// - MEASTA for S-104 (height measured on station datum);
    /// - T_TIMS for S-104 (Tidal diagram - Time series values sampled by the S-104 channel);
    /// - T_VAHC for S-104 (Tidal diagram - harmonic constituent series).
    ///
    /// A value 3 requires the presence of all three methods.
    /// </summary>
    public class InvalidAttributeValue4CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // The cast assumes TS_PNH objects. Only T_MTOD value 3 is accepted.
            var tsPnh = (TS_PNH)s57Object;
            if (tsPnh.T_MTOD == null)
                return null;

            if (tsPnh.T_MTOD is 3)
                return null;

            return new InvalidAttributeValue4
            {
                S57Object = s57Object,
                Value = tsPnh.T_MTOD!.Value,
            };
        }
    }
}
