/*
 * Helpers for the log output: reading an enum member's XmlEnum name, labelling vertical datum
 * codes and writing a file with retries.
 */
using System.Reflection;
using System.Text;
using System.Xml.Serialization;

namespace S57Lib.Vld;

public static class Utils
{
    /// <summary>
    /// Looks the member up by its ToString name and returns the Name of its XmlEnumAttribute, or
    /// null when no member matches or it has no such attribute.
    /// </summary>
    public static string GetXmlEnum(Type type, object member)
    {
        var memInfo = type.GetMember(member.ToString());
        if (memInfo == null) return null;

        var memberInfo = memInfo.FirstOrDefault();
        if (memberInfo == null) return null;

        var attributes = memberInfo.GetCustomAttributes(false);
        if (attributes == null) return null;

        return attributes.OfType<XmlEnumAttribute>().FirstOrDefault()?.Name;
    }

    /// <summary>
    /// Returns the label with a leading space and parentheses, ready to append after a code; any
    /// value outside 1 to 30 gives an empty string.
    /// </summary>
    public static string VdatDescription(byte n)
    {
        return n switch
        {
            1 => " (Mean low water springs)",
            2 => " (Mean lower low water springs)",
            3 => " (Mean sea level)",
            4 => " (Lowest low water)",
            5 => " (Mean low water)",
            6 => " (Lowest low water springs)",
            7 => " (Approximate mean low water springs)",
            8 => " (Indian spring low water)",
            9 => " (Low water springs)",
            10 => " (Approximate lowest astronomical tide)",
            11 => " (Nearly lowest low water)",
            12 => " (Mean lower low water)",
            13 => " (Low water)",
            14 => " (Approximate mean low water)",
            15 => " (Approximate mean lower low water)",
            16 => " (Mean high water)",
            17 => " (Mean high water springs)",
            18 => " (High water)",
            19 => " (Approximate mean sea level)",
            20 => " (High water springs)",
            21 => " (Mean higher high water)",
            22 => " (Equinoctial spring low water)",
            23 => " (Lowest astronomical tide)",
            24 => " (Local datum)",
            25 => " (International Great Lakes Datum 1985)",
            26 => " (Mean water level)",
            27 => " (Lower low water large tide)",
            28 => " (Higher high water large tide)",
            29 => " (Nearly highest high water)",
            30 => " (Highest astronomical tide (HAT))",
            _ => "",
        };
    }

    /// <summary>
    /// Tries up to ten writes, one second apart, retrying only on IOException while other
    /// exceptions propagate. The message prints only after the tenth failure, which still sleeps
    /// before returning false. Output is UTF-8 without a byte-order mark, like Serialize.
    /// </summary>
    public static bool SaveFile(string xmlString, string fileName)
    {
        for (var attempt = 1; attempt <= 10; attempt++)
            try
            {
                File.WriteAllText(fileName, xmlString, encoding: new UTF8Encoding(false));
                return true;
            }
            catch (IOException e)
            {
                if (attempt == 10) Console.WriteLine("Could'n save file '" + fileName + "' : " + e.Message);
                Thread.Sleep(1000);
            }
        return false;
    }
}
