/*
 * Accepts only integers 1 through 3; a null or non-int value makes the cast throw.
 */
namespace S57Lib.S57Attribute
{
    public class CATNAVValidationAttribute : IntValidationAttribute
    {
        public override bool IsValid(object value)
        {
            var i = (int)value;
            return 1 <= i && i <= 3;
            // ALL other values are reserved.
        }
    }
}
