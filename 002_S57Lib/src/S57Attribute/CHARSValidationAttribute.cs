/*
 * Accepts a five-character string: one character from the first class, a digit 4–6, a digit 1–2,
 * then two digits. For example, "U5123" matches.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

#pragma warning disable IDE0079
#pragma warning disable CA1416
namespace S57Lib.S57Attribute
{
    public class CHARSValidationAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            string str = (string)value;
            Regex regex = new("^[U|T][4|5|6][1|2]\\d{2}$");
            return regex.IsMatch(str);
        }
    }
}
