/*
 * Passes only when the value is null, so any value present fails validation.
 */
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Attribute
{
    public class ForbiddenValidationAttribute : ValidationAttribute
    {

        public override bool IsValid(object value)
        {
            return value == null;
        }
    }
}
