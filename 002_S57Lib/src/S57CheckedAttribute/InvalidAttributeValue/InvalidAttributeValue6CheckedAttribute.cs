using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57AttributeDescription;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.InvalidAttributeValue;

namespace S57Lib.S57CheckedAttribute.InvalidAttributeValue
{
    using S57Lib.S57Objects;
    /// <summary>
    /// Subsea cable must not have a value 3.
    /// dashed for cable area was removed at the S-101 version 3.2.
    /// </summary>
    public class InvalidAttributeValue6CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // The cast assumes CBLSUB objects. Only CATCBL 3 is reported.
            var cblSub = (CBLSUB)s57Object;
            if (cblSub.CATCBL == null)
                return null;

            if (cblSub.CATCBL is not 3)
                return null;

            return new InvalidAttributeValue6
            {
                S57Object = s57Object,
                Value = cblSub.CATCBL!.Value,
            };
        }
    }
}
