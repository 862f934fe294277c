using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57AttributeDescription;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.InvalidAttributeValue;

namespace S57Lib.S57CheckedAttribute.InvalidAttributeValue
{
    using S57Lib.S57Objects;
    /// <summary>
    /// Table 2 Cable area with transmission line must not have values 3,6.
    /// </summary>
    public class InvalidAttributeValue8CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // The cast assumes CBLARE objects. CATCBL 3 and 6 are reported.
            var cblAre = (CBLARE)s57Object; //Table 2 Cable area with transmission line 

            if (cblAre.CATCBL == null)
                return null;

            if (cblAre.CATCBL is not (3 or 6))
                return null;

            return new InvalidAttributeValue8
            {
                S57Object = s57Object,
                Value = cblAre.CATCBL!.Value,
            };
        }
    }
}
