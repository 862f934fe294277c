/*
 * Accepts null, or a boxed int equal to 1 or 2; anything else fails.
 */
namespace S57Lib.S57Attribute
{
    public class CATTRKValidationAttribute : IntValidationAttribute
    {

        public override bool IsValid(object value)
        {
            if (value == null)
                return true;
            return 1 <= (int)value && (int)value <= 2;
        }
    }
}
