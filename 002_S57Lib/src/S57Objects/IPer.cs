/*
 * Defines the pair of locally approved period attributes and static helpers that check and order
 * period strings. Three forms are accepted: eight digits, two dashes with four digits, or two
 * dashes with two digits. IsValid widens partial forms to eight digits before handing them to
 * IBaseDate.IsValid.
 */
using S57Lib.Object.Feature;
using System.Text.RegularExpressions;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Locally approved period
    /// </summary>
    internal interface IPer
    {
        /// <summary>
        /// End of locally approved period
        /// </summary>
        string PEREND { get; set; }

        /// <summary>
        /// Start of locally approved period
        /// </summary>
        string PERSTA { get; set; }

        /// <summary>
        /// Returns true when both strings match a known form, with result set by string.Compare.
        /// Mixed forms compare only the digits they share, so "20240315" against "--0401" compares
        /// "0315" with "0401" and gives a negative result. Any other pair returns false with result
        /// 0.
        /// </summary>
        public static bool Compare(string str1, string str2, out int result)
        {
            if (Regex.IsMatch(str1, @"^\d{8}$") && Regex.IsMatch(str2, @"^\d{8}$"))
            {
                result = string.Compare(str1, str2);
                return true;
            }
            else if (Regex.IsMatch(str1, @"^\d{8}$") && Regex.IsMatch(str2, @"^--\d{4}$"))
            {
                // Positions 4 to 7 of the eight-digit form line up with the four digits after the
                // dashes.
                str1 = str1.Substring(4, 4);
                str2 = str2.Substring(2, 4);
                result = string.Compare(str1, str2);
                return true;
            }
            else if (Regex.IsMatch(str1, @"^--\d{4}$") && Regex.IsMatch(str2, @"^\d{8}$"))
            {
                str1 = str1.Substring(2, 4);
                str2 = str2.Substring(4, 4);
                result = string.Compare(str1, str2);
                return true;
            }
            else if (Regex.IsMatch(str1, @"^\d{8}$") && Regex.IsMatch(str2, @"^--\d{2}$"))
            {
                // Only positions 4 and 5 of the eight-digit form are taken, to match the two-digit
                // form.
                str1 = str1.Substring(4, 2);
                str2 = str2.Substring(2, 2);
                result = string.Compare(str1, str2);
                return true;
            }
            else if (Regex.IsMatch(str1, @"^--\d{2}$") && Regex.IsMatch(str2, @"^\d{8}$"))
            {
                str1 = str1.Substring(2, 2);
                str2 = str2.Substring(4, 2);
                result = string.Compare(str1, str2);
                return true;
            }
            else if (Regex.IsMatch(str1, @"^--\d{4}$") && Regex.IsMatch(str2, @"^--\d{4}$"))
            {
                // Both strings carry the same leading dashes, so comparing them whole orders them
                // by their digits.
                result = string.Compare(str1, str2);
                return true;
            }
            else if (Regex.IsMatch(str1, @"^--\d{4}$") && Regex.IsMatch(str2, @"^--\d{2}$"))
            {
                // The four-digit form is cut to its first two digits so that it matches the
                // two-digit one.
                str1 = str1.Substring(2, 2);
                str2 = str2.Substring(2, 2);
                result = string.Compare(str1, str2);
                return true;
            }
            else if (Regex.IsMatch(str1, @"^--\d{2}$") && Regex.IsMatch(str2, @"^--\d{4}$"))
            {
                str1 = str1.Substring(2, 2);
                str2 = str2.Substring(2, 2);
                result = string.Compare(str1, str2);
                return true;
            }
            else if (Regex.IsMatch(str1, @"^--\d{2}$") && Regex.IsMatch(str2, @"^--\d{2}$"))
            {
                result = string.Compare(str1, str2);
                return true;
            }
            result = 0;
            return false;
        }

        /// <summary>
        /// Partial forms are widened before the date check: "--0229" becomes "20240229", and "--03"
        /// gets "01" appended and recurses as "--0301".
        /// </summary>
        public static bool IsValid(string s)
        {
            if (Regex.IsMatch(s, @"^\d{8}$"))
                return IBaseDate.IsValid(s);
            else if (Regex.IsMatch(s, @"^--\d{4}$"))
                return IBaseDate.IsValid(s.Replace("--", "2024"));
            else if (Regex.IsMatch(s, @"^--\d{2}$"))
                return IsValid(s + "01");

            return false;
        }

        /// <summary>
        /// Works like IsValid, except that the full eight-digit form returns false.
        /// </summary>
        public static bool IsValid2(string s)
        {
            if (Regex.IsMatch(s, @"^--\d{4}$"))
                return IBaseDate.IsValid(s.Replace("--", "2024"));
            else if (Regex.IsMatch(s, @"^--\d{2}$"))
                return IsValid(s + "01");

            return false;
        }
    }
}
