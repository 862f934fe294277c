/*
 * Validation attribute that passes when the object has no SCAMAX property or it is null; a null
 * value throws at GetType.
 */
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57ObjectAttribute
{
    /// <summary>
    /// SCAMAXForbiddenValidation
    /// </summary>
    public class SCAMAXForbiddenValidationAttribute : ValidationAttribute
    {
        /// <inheritdoc />
        public override bool IsValid(object? value)
        {
            return value!.GetType().GetProperty("SCAMAX")?.GetValue(value) is null;
        }
    }
}
