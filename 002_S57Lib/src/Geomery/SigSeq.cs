using System.Text.RegularExpressions;

namespace S57Lib.Geomery
{
    public static class SigSeq
    {
        private static readonly Regex Number = new Regex(@"^\d+(\.\d+)?$");

        /// <summary>
        /// SIGSEQ format (S-57 Appendix A, attribute 143): durations in seconds joined by '+',
        /// eclipses in brackets, light and eclipse alternating, e.g. "01.0+(04.0)" or
        /// "(02.5)+01.0+(02.5)+01.0". Anything else fails, e.g. "01.0+04.0", "1,0+(4,0)", "01.0+".
        /// </summary>
        public static bool Check2(string sigseq)
        {
            if (string.IsNullOrEmpty(sigseq))
                return false;
            bool? previousEclipse = null;
            foreach (var item in sigseq.Split('+'))
            {
                var eclipse = item.StartsWith('(') && item.EndsWith(')');
                var number = eclipse ? item.Substring(1, item.Length - 2) : item;
                if (!Number.IsMatch(number) || eclipse == previousEclipse)
                    return false;
                previousEclipse = eclipse;
            }
            return true;
        }
    }
}
