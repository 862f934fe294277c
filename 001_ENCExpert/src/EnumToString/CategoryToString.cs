/*
 * Gives a spaced display name for an error category. Unlike the other converters here, an unlisted
 * value falls back to the enum's own ToString, so it shows its identifier instead of an empty
 * string.
 */
using S57Lib.Errors;

namespace ENCExpert.EnumToString
{
    internal class CategoryToString
    {
        public static string ToString(Category category)
        {
            switch (category)
            {
                case Category.SkinOfTheEarth:
                    return "Skin of the Earth";
                case Category.AidsToNavigation:
                    return "Aids To Navigation";
                case Category.DataModel:
                    return "Data Model";
                case Category.ExchangeSet:
                    return "Exchange Set";
                default:
                    return category.ToString();
            }
        }
    }
}
