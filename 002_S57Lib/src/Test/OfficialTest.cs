/*
 * Turns folders of the official test set into entries for the Tests base class, each pairing a
 * data file with the .vld file that holds its expected result. ParseTestDir chooses the pairing
 * from the folder's mix of .000, .001 and .vld files. ParseCatalogsTestDir pairs CATALOG.031 with
 * the ExchangeSet.vld one folder up. Both report problems through the out error string and return
 * null when nothing usable is found. OfficialTestsFirst parses the same way but overrides Prefix
 * with an empty string.
 */
using System.Runtime.ConstrainedExecution;


namespace S57Lib.Test
{

    public class OfficialTests : Tests
    {
        public OfficialTests(string testsDir) :base(testsDir)
        {
            
        }


        /// <summary>
        /// Folder name given to the base class for this set, where OurTests gives "N".
        /// </summary>
        protected override string TestDirName
        {
            get
            {
                return "ENC_ROOT";
            }
        }

        protected override Dictionary<string, Tuple<string, string>>? ParseCatalogsTestDir(string testName, string testDir, out string error)
        {


            // The catalogue file lies in testDir; the expected-result file is looked for one level
            // up, in its parent folder.
            var dirInfo = new DirectoryInfo(testDir);
            var testDirInfo = dirInfo.Parent;
            var catalogPath = Path.Combine(dirInfo.FullName, "CATALOG.031");
            var vldFile = Path.Combine(testDirInfo.FullName, "ExchangeSet.vld");


            // A folder without the .vld gives null. The error is filled only when a catalogue is
            // present, so a folder with neither file is passed over silently.
            if (!File.Exists(vldFile))
            {
                if (File.Exists(catalogPath))
                {
                    error = "Отсутствует " + vldFile;
                }
                else
                {
                    error = string.Empty;
                }
                return null;
            }
            error = string.Empty;
            

            // Once the .vld exists, the catalogue path is returned without checking that the file
            // is there.
            return new Dictionary<string, Tuple<string, string>>() { { testName, new Tuple<string, string>(catalogPath, vldFile) } };
        }

        protected override Dictionary<TestUpdate, Tuple<string, string>>? ParseTestDir(string testName, string testDir, out string error)
        {
            var dirInfo = new DirectoryInfo(testDir);
            var zeroFiles = dirInfo.GetFiles("*.000");
            var firFiles = dirInfo.GetFiles("*.001");
            var secondFiles = dirInfo.GetFiles("*.002");
            var vldFiles = dirInfo.GetFiles("*.vld");

            // The .000 check comes first, so a folder missing both file types reports only the
            // .000.
            if (zeroFiles.Length == 0)
            {
                error = testName + " не содержит 000 файла";
                return null;
            }


            if (vldFiles.Length == 0)
            {
                error = testName + " не содержит vld файла";
                return null;
            }

            var dic = new Dictionary<TestUpdate, Tuple<string, string>>();

            //тест не содержит их представляет один 000
            if (zeroFiles.Length == 1 && firFiles.Length == 0)
            {
                // Exactly one .000 and no .001: the first .vld returned by GetFiles becomes the
                // expected result for update 0, whatever its name.
                var testUpdate = new TestUpdate() { Name = testName, Update = 0 };
                var tuple = new Tuple<string, string>(zeroFiles[0].FullName, vldFiles[0].FullName);
                dic.Add(testUpdate, tuple);
                
            } //тест содержит обновления
            else if (zeroFiles.Length == 1 && firFiles.Length == 1 && vldFiles.Length > 1)
            {
                // One .000, one .001 and several .vld files: update 0 uses the .vld whose name
                // ends in "upd0.vld". If no .vld matches, the entry is simply left out and no
                // error is set.
                var upd1 = vldFiles.FirstOrDefault(f => f.Name.EndsWith("upd0.vld"));
                if (upd1 != null)
                {
                    var testUpdate = new TestUpdate() { Name = testName, Update = 0 };
                    var tuple = new Tuple<string, string>(zeroFiles[0].FullName, upd1.FullName);
                    dic.Add(testUpdate, tuple);
                }


                // Update 1 pairs the .001 with the .vld named after the base cell; for example,
                // base "AB1.000" needs "AB1.vld".
                var upd2 = vldFiles.FirstOrDefault(f => f.Name == Path.GetFileNameWithoutExtension(zeroFiles[0].Name) + ".vld");
                if (upd2 != null)
                {
                    var testUpdate2 = new TestUpdate() { Name = testName, Update = 1 };
                    var tuple = new Tuple<string, string>(firFiles[0].FullName, upd2.FullName);
                    dic.Add(testUpdate2, tuple);
                }

            }
            else
            {

                // Any other layout throws, such as two .000 files, or one .000 and one .001 with a
                // single .vld.
                throw new NotImplementedException();
            }


            error = string.Empty;
            return dic;


        }
    }

    public class OfficialTestsFirst : OfficialTests
    {
        public OfficialTestsFirst(string testsDir)
            : base(testsDir)
        {
        }

        protected override string Prefix { get { return string.Empty; } }
    }
}
