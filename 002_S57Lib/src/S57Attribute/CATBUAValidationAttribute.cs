/*
 * Null counts as valid; otherwise only 1 through 6 pass, and a non-int value makes the cast throw.
 */
namespace S57Lib.S57Attribute
{
    public class CATBUAValidationAttribute : IntValidationAttribute
    {
        public override bool IsValid(object value)
        {
            if (value == null)
            {
                return true;
            }

            var i = (int)value;
            return 1 <= i && i <= 6;
            // ALL other values are reserved.
        }
    }

}
