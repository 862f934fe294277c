/*
 * Accepts a uint only when it lies between 1 and 0xFFFFFFFE, so it rejects both 0 and the maximum
 * value.
 */
using System.ComponentModel.DataAnnotations;

namespace S57Lib.Object.Validation
{
    public class UIntValidationAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            // The unboxing cast requires a boxed uint; a boxed int or other type throws.
            return Valid((uint)value);
        }
        public static bool Valid(uint RCID)
        {
            return RCID >= 0x01 && RCID <= 0xFFFFFFFE;
        }
    }
}
