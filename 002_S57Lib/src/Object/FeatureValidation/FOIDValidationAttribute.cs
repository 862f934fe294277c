/*
 * Validates an LNAM by checking FIDN with the uint rule and FIDS with the ushort rule, returning
 * false at the first failure.
 */
using S57Lib.Object.Feature;
using S57Lib.Object.Validation;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.Object.FeatureValidation
{
    public class FOIDValidationAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            // Any value that is not an LNAM makes this cast throw, instead of returning false.
            LNAM fOID = (LNAM)value;
            if (!UIntValidationAttribute.Valid(fOID.FIDN)) return false;
            if (!UShortValidationAttribute.Valid(fOID.FIDS)) return false;
            return true;
        }
    }
}
