/*
 * Null counts as valid; otherwise only 5 through 9 pass, so 1 to 4 fail, and non-int values throw.
 */
namespace S57Lib.S57Attribute
{
    class BUISHPValidationAttribute : IntValidationAttribute
    {
        public override bool IsValid(object value)
        {
            if (value == null)
            {
                return true;
            }

            var i = (int)value;
            return 5 <= i && i <= 9;
            // ALL other values are reserved.
        }
    }
}
