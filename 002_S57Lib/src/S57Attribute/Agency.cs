/*
 * Loads a table of producer agencies from producerCode.csv in the application's base directory and
 * answers lookups against it. The static Producers list is read once by ReadProducers when the
 * class is first used. IsAgency checks a code against that list, ForMetadata turns a numeric
 * agency into display text, and AGENCYValidationAttribute exposes IsAgency as a data-annotation
 * check.
 */
using NotVisualBasic.FileIO;

namespace S57Lib.S57Attribute
{
    public static class Agency
    {
        public class Producer
        {
            public string Name;
            public string Code;
            public ushort Num;
            public bool Valid;
        }

        /// <summary>
        /// Every lookup below scans this list in order, and ForMetadata stops at the first row with
        /// a matching Num.
        /// </summary>
        public static readonly List<Producer> Producers = ReadProducers();

        public static bool IsAgency(string code)
        {
            return Producers.Select(p => p.Code).Contains(code);
        }

        public static string ForMetadata(ushort num)
        {
            var s = num.ToString();
            // Zero is returned as plain "0" with no lookup, so rows whose number failed to parse
            // never match. For example, 12 with a row of Code AB and Name Foo gives "12 (AB -
            // Foo)".
            if (num == 0) return s;

            var datum = Producers.FirstOrDefault(p => p.Num == num);
            if (datum != null)
                s += " (" + datum.Code + " - " + datum.Name + ")";

            return s;
        }

        private static List<Producer> ReadProducers()
        {
            var producers = new List<Producer>();

            using (var csv = new CsvTextFieldParser(Path.Combine(AppContext.BaseDirectory, "producerCode.csv")))
            {
                // The first two lines are skipped as headers when they exist, so a file with two
                // lines or fewer gives an empty list.
                if (!csv.EndOfData)
                {
                    csv.ReadFields();
                }
                if (!csv.EndOfData)
                {
                    csv.ReadFields();
                }

                while (!csv.EndOfData)
                {
                    var fields = csv.ReadFields();
                    // Rows with fewer than five fields are dropped without notice.
                    if (fields.Count() >= 5)
                    {
                        // If parsing fails, num keeps its default of 0, and the row is still
                        // added.
                        System.UInt16.TryParse(fields[3], out ushort num);
                        // Valid is true only when a sixth field exists and equals "Valid" exactly,
                        // with the same case.
                        producers.Add(new Producer { Name = fields[2], Num = num, Code = fields[4], Valid = fields.Length > 5 && fields[5] == "Valid" });
                    }
                }
            }

            return producers;
        }
    }

    public class AGENCYValidationAttribute : System.ComponentModel.DataAnnotations.ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            // A value that is not a string makes this cast throw.
            var s = (string)value;
            return Agency.IsAgency(s);
        }
    }
}
