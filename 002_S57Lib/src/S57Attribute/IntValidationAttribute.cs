/*
 * Empty abstract base shared by the single-integer validators; each subclass overrides IsValid
 * itself.
 */
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Attribute
{
    public abstract class IntValidationAttribute : ValidationAttribute
    {
    }
}
