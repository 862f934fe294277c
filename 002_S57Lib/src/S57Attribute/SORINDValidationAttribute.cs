/*
 * Accepts null, or a string of exactly four comma-separated parts. The first part must be a listed
 * nation code and the second must pass Agency.IsAgency; the last two parts are not checked.
 */
using System.ComponentModel.DataAnnotations;
namespace S57Lib.S57Attribute
{
    public class SORINDValidationAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            if (value == null)
                return true;
            string[] strs = ((string)value).Split(",");
            if (strs.Length != 4)
                return false;
            if (!Nation.IsNation(strs[0]))
                return false;
            if (!Agency.IsAgency(strs[1]))
                return false;
            return true;
        }
    }
}
