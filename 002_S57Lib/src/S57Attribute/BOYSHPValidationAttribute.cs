/*
 * Null counts as valid; otherwise only 1 through 8 pass, and a non-int value makes the cast throw.
 */
namespace S57Lib.S57Attribute
{
    class BOYSHPValidationAttribute : IntValidationAttribute
    {
        public override bool IsValid(object value)
        {
            if (value == null)
            {
                return true;
            }

            var i = (int)value;
            return 1 <= i && i <= 8;
            // ALL other values are reserved.
        }
    }
}
