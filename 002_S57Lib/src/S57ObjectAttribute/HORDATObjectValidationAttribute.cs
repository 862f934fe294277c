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
            // HORDAT passes.
            PropertyInfo? hordatProperty = value!.GetType().GetProperty("HORDAT");
            // M_HOPA always passes, even with HORDAT set.
            if (value is M_HOPA)
            {
                return true;
            }

            // Any other object is valid only when HORDAT is absent or unset.
            return hordatProperty?.GetValue(value) is null;
        }
    }
}
