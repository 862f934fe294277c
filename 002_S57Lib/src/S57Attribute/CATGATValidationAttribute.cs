/*
 * Null counts as valid; otherwise only 2 through 6 pass, so 1 fails, and non-int values throw.
 */
namespace S57Lib.S57Attribute
{
    public class CATGATValidationAttribute : IntValidationAttribute
    {
        public override bool IsValid(object value)
        {
            if (value == null)
            {
                return true;
            }

            var i = (int)value;
            return 2 <= i && i <= 6;
            // ALL other values are reserved.
        }
    }

}
