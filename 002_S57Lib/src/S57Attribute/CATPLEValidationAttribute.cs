/*
 * Accepts 1, 3 and 4, so 2 fails; non-int values make the cast throw.
 */
namespace S57Lib.S57Attribute
{
    public class CATPLEValidationAttribute : IntValidationAttribute
    {
        public override bool IsValid(object value)
        {
            var i = (int)value;
            return 1 == i || (3 <= i && i <= 4);
        }
    }
}
