/*
 * Requires a boxed int, which is accepted only when it equals 1 or 2.
 */
namespace S57Lib.S57Attribute
{
    public class SPACEValidationAttribute : IntValidationAttribute
    {

        public override bool IsValid(object value)
        {
            return 1 <= (int)value && (int)value <= 2;
        }
    }
}
