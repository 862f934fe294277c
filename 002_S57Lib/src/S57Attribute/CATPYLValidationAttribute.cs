/*
 * Accepts only integers 1 through 5; a null or non-int value makes the cast throw.
 */
namespace S57Lib.S57Attribute
{
    public class CATPYLValidationAttribute : IntValidationAttribute
    {
        public override bool IsValid(object value)
        {
            var i = (int)value;
            return 1 <= i && i <= 5;
            // ALL other values are reserved.
        }
    }
}
