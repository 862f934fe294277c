/*
 * Reports a T_HMON whose T_MTOD is set to a value other than 1 or 2; a missing T_MTOD gives no
 * error.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57AttributeDescription;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.InvalidAttributeValue;

namespace S57Lib.S57CheckedAttribute.InvalidAttributeValue
{
    /// <summary>
    /// A value 2 there is no requirement about MEASTA, T_TIMS and T_VAHC
    /// </summary>
    public class InvalidAttributeValue1CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var tHmon = (T_HMON)s57Object;
            if (tHmon.T_MTOD == null)
                return null;

            // For example, T_MTOD 3 reaches the error and is carried as its Value.
            if (tHmon.T_MTOD is 1 or 2)
                return null;

            return new InvalidAttributeValue1
            {
                S57Object = s57Object,
                Value = tHmon.T_MTOD!.Value,
            };
        }
    }
}
