/*
 * Null counts as valid; otherwise 1 and 3 through 6 pass, so 2 fails, and non-int values make the
 * cast throw.
 */
namespace S57Lib.S57Attribute
{
    public class CATCBLValidationAttribute : IntValidationAttribute
    {
        public override bool IsValid(object value)
        {
            if (value == null)
            {
                return true;
            }

            var i = (int)value;
            return (i >= 1 && i <= 1) || (i >= 3 && i <= 6);
            // ALL other values are reserved.
        }
    }

}
