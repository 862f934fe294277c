/*
 * Maps an object-class name to its written form: five members gain a leading "$", every other
 * member keeps its enum name, and a name that does not parse as S57ObjectType raises
 * ArgumentException.
 */
namespace S57Lib.S57Objects
{
    public static class S57ObjectTypeVldName
    {
        public static string Convert(string className)
        {
            // This Enum.TryParse overload is case-sensitive, so "sbdare" fails while "SBDARE"
            // gives "SBDARE". Input "$AREAS" also fails, because the "$" is not part of the member
            // name. A numeric string parses even if no member has that value, and comes back as
            // its digits.
            if (Enum.TryParse(className, out S57ObjectType s57ObjectType))
            {
                return ToString(s57ObjectType);
            }
            else
            {
                throw new ArgumentException("Unknown object class", nameof(className));
            }
        }
        /// <summary>
        /// Inside this method, s57ObjectType.ToString() binds to the enum's own instance ToString,
        /// not back to this extension. Callers who want the "$" form must call
        /// S57ObjectTypeVldName.ToString explicitly, as Convert does. For example, AREAS gives
        /// "$AREAS" and SBDARE gives "SBDARE".
        /// </summary>
        public static string ToString(this S57ObjectType s57ObjectType)
        {
            switch (s57ObjectType)
            {
                case S57ObjectType.AREAS:
                    return "$AREAS";
                case S57ObjectType.COMPS:
                    return "$COMPS";
                case S57ObjectType.CSYMB:
                    return "$CSYMB";
                case S57ObjectType.LINES:
                    return "$LINES";
                case S57ObjectType.TEXTS:
                    return "$TEXTS";
                default:
                    return s57ObjectType.ToString();
            }
        }
    }
}
