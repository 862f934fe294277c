// Stands for the NuGet package NotVisualBasic.FileIO (CsvTextFieldParser, a CSV reader), which is
// not available here. Only the members S57Lib calls are given; the work is handed on to
// Microsoft.VisualBasic.FileIO.TextFieldParser, which ships with .NET.
using Microsoft.VisualBasic.FileIO;
using System;

namespace NotVisualBasic.FileIO
{
    /// <summary>
    /// Reads a comma-delimited file one record at a time; fields may be enclosed in double quotes.
    /// </summary>
    public class CsvTextFieldParser : IDisposable
    {
        private readonly TextFieldParser parser;

        public CsvTextFieldParser(string path)
        {
            parser = new TextFieldParser(path) { TextFieldType = FieldType.Delimited, HasFieldsEnclosedInQuotes = true };
            parser.SetDelimiters(",");
        }

        public bool EndOfData => parser.EndOfData;

        public string[] ReadFields() => parser.ReadFields();

        public void Dispose() => parser.Dispose();
    }
}
