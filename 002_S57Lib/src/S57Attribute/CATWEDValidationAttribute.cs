/*
 * Requires a boxed int, which is accepted only when it lies between 1 and 4.
 */
namespace S57Lib.S57Attribute
{
    public class CATWEDValidationAttribute : IntValidationAttribute
    {
        public override bool IsValid(object value)
        {
            return 1 <= (int)value && (int)value <= 4;
        }
    }
}
