using S57Lib.S57Objects;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace S57Lib.S57ObjectAttribute
{
    /// <summary>
    /// HORDATObjectValidation
    /// </summary>
    public class HORDATObjectValidationAttribute : ValidationAttribute
    {
        /// <inheritdoc />
        public override bool IsValid(object? value)
        {
            // The value must not be null. The property is looked up by name, so a type without
            // VERDAT passes.
            PropertyInfo? verdatProperty = value!.GetType().GetProperty("VERDAT");
            // M_HOPA always passes, even with VERDAT set.
            if (value is M_HOPA)
            {
                return true;
            }

            // Any other object is valid only when VERDAT is absent or unset.
            return verdatProperty?.GetValue(value) is null;
        }
    }
}
