using System.Globalization;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Time of day
    /// </summary>
    internal interface ITime
    {
        /// <summary>
        /// Time of day of ceasing
        /// </summary>
        string TIMEND { get; set; }

        /// <summary>
        /// Time of day of commencement
        /// </summary>
        string TIMSTA { get; set; }

        /// <summary>
        /// Accepts only the full pattern with a literal T, for example "20240315T143000". Null or
        /// any other shape returns false. The parsed value itself is discarded.
        /// </summary>
        public static bool IsValid(string s) => DateTime.TryParseExact(s, "yyyyMMddTHHmmss", new CultureInfo("en-US"), DateTimeStyles.None, out var r);
    }
}
