/*
 * Accepts null, or a boxed int from 1 to 3. It derives directly from ValidationAttribute rather
 * than IntValidationAttribute.
 */
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Attribute
{
    public class CONRADValidationAttribute : ValidationAttribute
    {

        public override bool IsValid(object value)
        {
            if (value == null)
                return true;
            return 1 <= (int)value && (int)value <= 3;
        }
    }
}
