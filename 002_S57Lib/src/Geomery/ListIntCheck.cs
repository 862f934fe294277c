namespace S57Lib.Geomery
{
    public static class ListIntCheck
    {
        /// <summary>
        /// Syntax of a list-type (L) attribute value: digits separated by ',' or '/'. Empty items
        /// ("1,,3"), leading or trailing separators (",4", "4/") and spaces pass, since they are
        /// reported by checks of their own; any other character fails, e.g. "1;3".
        /// </summary>
        public static bool IsValid(string value)
        {
            if (value == null)
                return false;
            foreach (var c in value)
            {
                if (!char.IsAsciiDigit(c) && c != ',' && c != '/' && c != ' ')
                    return false;
            }
            return true;
        }
    }
}
