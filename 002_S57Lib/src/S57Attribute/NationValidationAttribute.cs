/*
 * Holds a fixed table of two-letter codes and answers membership for it. NATIONValidationAttribute
 * uses it to accept null or a listed string, and the RECIND and SORIND validators use it to check
 * their first comma-separated field. Lookup is an exact, case-sensitive binary search, so "fr" or
 * " FR" is not found even though "FR" is.
 */
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Attribute
{
    public class Nation
    {
        readonly static string[] nations={"AU", "AT", "AZ", "AX", "AL", "DZ", "VI", "AS", "AI", "AO", "AD", "AQ", "AG", "AR", "AM", "AW", "AF", "BS", "BD", "BB", "BH", "BZ", "BY", "BE", "BJ", "BM", "BG", "BO", "BQ", "BA", "BW", "BR", "IO", "VG", "BN", "BF", "BI", "BT", "VU", "VA", "GB", "HU", "VE", "UM", "TL", "VN", "GA", "HT", "GY", "GM", "GH", "GP", "GT", "GF", "GN", "GW", "DE", "GI", "HN", "HK", "GD", "GL", "GR", "GE", "GU", "DK", "JE", "DJ", "DM", "DO", 
                                           "CD", "EU", "EG", "ZM", "EH", "ZW", "IL", "IN", "ID", "JO", "IQ", "IR", "IE", "IS", "ES", "IT", "YE", "CV", "KZ", "KY", "KH", "CM", "CA", "QA", "KE", "CY", "KG", "KI", "TW", "KP", "CN", "CC", "CO", "KM", "CR", "CI", "CU", "KW", "CW", "LA", "LV", "LS", "LR", "LB", "LY", "LT", "LI", "LU", "MU", "MR", "MG", "YT", "MO", "MK", "MW", "MY", "ML", "MV", "MT", "MA", "MQ", "MH", "MX", "FM", "MZ", "MD", "MC", "MN", "MS", "MM",
                                           "NA", "NR", "NP", "NE", "NG", "NL", "NI", "NU", "NZ", "NC", "NO", "AE", "OM", "BV", "IM", "CK", "NF", "CX", "PN", "SH", "PK", "PW", "PS", "PA", "PG", "PY", "PE", "PL", "PT", "PR", "CG", "KR", "RE", "RU", "RW", "RO", "SV", "WS", "SM", "ST", "SA", "SZ", "MP", "SC", "BL", "MF", "PM", "SN", "VC", "KN", "LC", "RS", "SG", "SX", "SY", "SK", "SI", "SB", "SO", "SD", "SU", "SR", "US", "SL", "TJ", "TH", "TZ", "TC", "TG", "TK", "TO", "TT",
                                           "TV", "TN", "TM", "TR", "UG", "UZ", "UA", "WF", "UY", "FO", "FJ", "PH", "FI", "FK", "FR", "PF", "TF", "HM", "HR", "CF", "TD", "ME", "CZ", "CL", "CH", "SE", "SJ", "LK", "EC", "GQ", "ER", "EE", "ET", "ZA", "GS", "SS", "JM", "JP" };
        /// <summary>
        /// Array.BinarySearch needs the array in ascending order, so the first call sorts the
        /// shared array in place and this flag stops later calls from sorting it again.
        /// </summary>
        static bool IsSorted = false;
        public static bool IsNation(String str)
        {
            if (!IsSorted)
            {
                IsSorted = true;
                Array.Sort(nations);
            }
            // BinarySearch returns the index when the code is found and a negative number when it
            // is absent. A result of zero or more therefore means a listed code.
            return Array.BinarySearch(nations, str) >= 0;
        }
    }
    public class NATIONValidationAttribute : ValidationAttribute
    {

        public override bool IsValid(object value)
        {
            if (value == null)
                return true;
            return Nation.IsNation((string)value);
        }
    }
}
