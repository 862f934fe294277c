/*
 * Null counts as valid; otherwise only 2 through 54 pass, so 1 fails, and non-int values make the
 * cast throw.
 */
namespace S57Lib.S57Attribute
{
    public class CATSEAValidationAttribute : IntValidationAttribute
    {
        public override bool IsValid(object value)
        {
            if (value == null)
            {
                return true;
            }

            var i = (int)value;
            return 2 <= i && i <= 54;
            // ALL other values are reserved.
        }
    }
}
