/*
 * Accepts null, or a boxed int from 1 to 30 inclusive; other values fail.
 */
namespace S57Lib.S57Attribute
{
    public class VERDATValidationAttribute : IntValidationAttribute
    {

        public override bool IsValid(object value)
        {
            if (value == null)
                return true;
            return 1 <= (int)value && (int)value <= 30;
        }
    }
}
