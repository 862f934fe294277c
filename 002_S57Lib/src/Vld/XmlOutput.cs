/*
 * Runs XmlTester over a list of errors and prints the count it returns to the console in colour.
 */
using S57Lib.Errors;
using S57Lib.Test;

namespace S57Lib.Vld;

public static class XmlOutput
{
    public static int errorCount = 0;

    public static void XmlWrite(List<Error> errors, string vld = "")
    {
        // -1 means no result, so WriteResult prints nothing if Test throws or never ran; the title
        // passed is null for an empty list.
        errorCount = -1;
        var xmlTester = new XmlTester(errors, vld, null);
        errorCount = xmlTester.Test(errors.FirstOrDefault()?.Title, true);
    }

    public static void WriteResult()
    {
        if (errorCount < 0) return;
        Console.ForegroundColor = errorCount == 0 ? ConsoleColor.Green : ConsoleColor.Red;
        Console.WriteLine();
        // A count of 1 prints "ERROR", any other count "ERRORS".
        Console.WriteLine($"<!-- {errorCount} ERROR{(errorCount == 1 ? "" : "S")} FOUND -->");
        Console.WriteLine();
        Console.ResetColor();
    }
}
