/*
 * Accepts null, or a string of exactly three comma-separated parts: a listed nation code, a value
 * accepted by Agency.IsAgency, and a fixed keyword. Parts are not trimmed, so "a,b" fails on its
 * count.
 */
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Attribute
{
    public class RECINDValidationAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            if (value == null)
                return true;
            string[] strs = ((string)value).Split(",");
            if (strs.Length != 3)
                return false;
            if (!Nation.IsNation(strs[0]))
                return false;
            if (!Agency.IsAgency(strs[1]))
                return false;
            // The third part must match one of these three lowercase words exactly.
            if (strs[2] == "digi" || strs[2] == "scan" || strs[2] == "alph")
                return true;
            return false;

        }
    }
}
