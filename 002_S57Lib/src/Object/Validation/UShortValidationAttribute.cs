/*
 * Accepts a ushort only when it lies between 1 and 0xFFFE: 0 and 65535 fail, while 1 and 65534
 * pass.
 */
using System.ComponentModel.DataAnnotations;

namespace S57Lib.Object.Validation
{
    public class UShortValidationAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            // The unboxing cast requires a boxed ushort; any other boxed type throws.
            return Valid((ushort)value);
        }
        public static bool Valid(ushort RCID)
        {
            return RCID >= 0x0001 && RCID <= 0xFFFE;
        }
    }
}
