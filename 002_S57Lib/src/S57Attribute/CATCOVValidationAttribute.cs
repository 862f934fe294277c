/*
 * Accepts only integers 1 and 2; a null or non-int value makes the cast throw.
 */
namespace S57Lib.S57Attribute
{
    public class CATCOVValidationAttribute : IntValidationAttribute
    {
        public override bool IsValid(object value)
        {
            var i = (int)value;
            return 1 <= i && i <= 2;
            // ALL other values are reserved.
        }
    }
}
