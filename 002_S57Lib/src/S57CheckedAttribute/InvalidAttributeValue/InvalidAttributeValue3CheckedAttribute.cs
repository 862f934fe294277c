/*
 * Reports a TS_PRH whose T_MTOD is present but is neither 1 nor 2, carrying the offending value in
 * the error.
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
    public class InvalidAttributeValue3CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var tsPrh = (TS_PRH)s57Object;
            // A null T_MTOD is not an error here; only a present value is checked.
            if (tsPrh.T_MTOD == null)
                return null;

            if (tsPrh.T_MTOD is 1 or 2)
                return null;

            return new InvalidAttributeValue3
            {
                S57Object = s57Object,
                Value = tsPrh.T_MTOD!.Value,
            };
        }
    }
}
