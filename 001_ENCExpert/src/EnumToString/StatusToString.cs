/*
 * Converts a map's processing status into a Russian label for the user interface. Map.StatusText
 * calls it on every read, and an unlisted status gives an empty string.
 */
using ENCExpert.Model;

namespace ENCExpert.EnumToString
{
    internal class StatusToString
    {
        public static string ToString(Status status)
        {
            switch (status)
            {
                case Status.NotProcessed:
                    return "Ожидание";
                case Status.Processing:
                    return "Обработка";
                case Status.Success:
                    return "Успех";
                case Status.Error:
                    return "Ошибка";
                default:
                    return string.Empty;
            }
        }
    }
}
