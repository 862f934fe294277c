/*
 * Names the step reported in S57Tree's progress, using record names for the parsing steps and
 * Russian words for the later ones. Map.UpdateProgress puts this name into the progress line, and
 * an unlisted step leaves it empty.
 */
using S57Lib.Progress;

namespace ENCExpert.EnumToString
{
    internal class StepToString
    {
        public static string ToString(Step step)
        {
            switch (step)
            {
                case Step.ISO8221:
                    return "ISO8211";
                case Step.VRIDS:
                    return "VRIDS";
                case Step.FRIDS:
                    return "FRIDS";
                case Step.Generate:
                    return "Подготовка";
                case Step.Analizator:
                    return "Анализаторы";
                case Step.Attribute:
                    return "Атрибуты";
                default:
                    return string.Empty;
            }
        }
    }
}
