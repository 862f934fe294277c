using System;
using System.Collections.Generic;

namespace S57Lib.Test
{
    /// <summary>
    /// Every reference test of both sets under TestsDirectory.AllTestsDir: the official set in the
    /// folder "Official" (ENC_ROOT layout) and our set in the folder "Our" (N layout, allowed tests
    /// only). Parse errors are printed and the tests found are kept.
    /// </summary>
    public class Tester
    {
        public const string OfficialDir = "Official";
        public const string OurDir = "Our";

        public Dictionary<TestUpdate, Tuple<string, string>> allTests { get; } = new Dictionary<TestUpdate, Tuple<string, string>>();

        private Tester()
        {
            var official = new OfficialTests(OfficialDir);
            Add(official.Parse(out var error) ? official.TestsDic : null, error);
            var our = new OurTests(OurDir);
            Add(our.Parse(out error) ? our.AllowedDic : null, error);
        }

        private void Add(Dictionary<TestUpdate, Tuple<string, string>> tests, string error)
        {
            if (error != string.Empty)
            {
                Console.WriteLine(error);
            }
            if (tests == null)
            {
                return;
            }
            foreach (var t in tests)
            {
                allTests.Add(t.Key, t.Value);
            }
        }

        private static readonly Lazy<Tester> instance = new Lazy<Tester>(() => new Tester());
        public static Tester GetInstanse() { return instance.Value; }
    }
}
