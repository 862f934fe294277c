/*
 * Accepts null, or a boxed int equal to exactly 1, 2, 9 or 10. For example, 3 fails.
 */
namespace S57Lib.S57Attribute
{
    public class MARSYSValidationAttribute : IntValidationAttribute
    {
        public override bool IsValid(object value)
        {
            if (value == null)
                return true;
            int i = (int)value;
            return i == 1 || i == 2 || i == 9 || i == 10;
        }
    }
}
