/*
 * Accepts only integers 1 through 10; a null or non-int value makes the cast throw.
 */
namespace S57Lib.S57Attribute
{
    public class CATPRAValidationAttribute : IntValidationAttribute
    {
        public override bool IsValid(object value)
        {
            var i = (int)value;
            return 1 <= i && i <= 10;
            // ALL other values are reserved.
        }
    }
}
