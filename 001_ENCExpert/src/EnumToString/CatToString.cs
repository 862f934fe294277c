/*
 * Gives the display word for an error severity. A Cat value other than Critical, Error or Warning
 * yields an empty string rather than the enum name.
 */
using S57Lib.Errors;

namespace ENCExpert.EnumToString
{
    internal class CatToString
    {
        public static string ToString(Cat cat)
        {
            switch (cat)
            {
                case Cat.Critical:
                    return "Critical";
                case Cat.Error:
                    return "Error";
                case Cat.Warning:
                    return "Warning";
                default:
                    return string.Empty;
            }
        }
    }
}
