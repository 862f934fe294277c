using System.Text.RegularExpressions;

using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    internal interface IBaseDate
    {
        /// <summary>
        /// Date type A.
        /// Basic date format. Always numeric strings. Used for CSCL, ECDIS version release dates, issue dates, expiry dates.
        /// Format: [YYYY][MM][DD] or [YYYY][MM] or [YYYY] ('YYYY' = year; 'MM' = month; 'DD' = day)
        /// </summary>
        /// <param name="str1">string date to compare</param>
        /// <param name="str2">string date to comapre</param>
        public static int Compare(string str1, string str2)
        {
            // If either string is empty the dates count as equal, so an unset date never orders
            // before or after another.
            if ((str1.Length < str2.Length ? str1.Length : str2.Length) == 0)
            {
                return 0;
            }

            // Ordinal-style comparison of digit strings: "2020" sorts before "202001", so a
            // shorter prefix date counts as earlier than any longer date within it.
            return string.Compare(str1, str2);
        }

        /// <summary>
        /// validate date type, calendar date or empty string
        /// </summary>
        /// <param name="s">string date</param>
        /// <returns>true if valid string</returns>
        public static bool IsValid(string s)
        {
            // Eight digits must form a real calendar date; "20230230" fails because February has
            // no 30th.
            if (Regex.IsMatch(s, @"^\d{8}$"))
            {
                return DateTime.TryParseExact(s, "yyyyMMdd", new System.Globalization.CultureInfo("en-US"), System.Globalization.DateTimeStyles.None, out DateTime _dt);
            }
            else if (Regex.IsMatch(s, @"^\d{6}$"))
            {
                // A year-month is checked as the first day of that month, e.g. "202313" becomes
                // "20231301" and fails.
                return IsValid(s + "01");
            }
            else if (Regex.IsMatch(s, @"^\d{4}$"))
            {
                return IsValid(s + "0101");
            }
            // Anything else, including an empty string or a separator such as "2023-01", is
            // rejected.
            return false;
        }
    }
}
