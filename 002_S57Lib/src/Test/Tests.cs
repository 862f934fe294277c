/*
 * Finds test cases on disk by pairing S-57 cell files (a .000 base file plus numbered update
 * files) with .vld report files, and models the report errors and the objects they cite so that
 * two runs can be compared. A Tests subclass roots itself at TestsDirectory.AllTestsDir plus its
 * own folder. Parse then visits each test folder, finds the single subfolder named TestDirName and
 * merges what ParseTestDir and ParseCatalogsTestDir return into TestsDic and CatalogsDic. Err and
 * Obj hold error entries and compare them field by field, and ObjData converts into Obj.
 */
using S57Lib.Geomery;
using System.Reflection;
using System.Text.RegularExpressions;
using S57Lib.Errors;

namespace S57Lib.Test
{
    /// <summary>
    /// Тесты 
    /// </summary>
    [Serializable]
    public struct TestUpdate
    {
        /// <summary>
        /// Together with Update this forms the dictionary key; default struct equality compares
        /// both fields, so two entries clash only when name and update number both match.
        /// </summary>
        public string Name;
        public int Update;
        public override string ToString()
        {
            return String.Format("{0} {1}",Name,Update);
        }
    }
    public abstract class Tests
    {
        /// <summary>
        /// Folder name searched for at any depth inside each test folder; Parse requires exactly
        /// one match per test folder.
        /// </summary>
        protected abstract  string TestDirName { get; }
        protected string Dir {  get; private set; }

        /// <summary>
        /// Filled only by Parse and never cleared, so calling Parse twice on the same instance
        /// would add the same keys again, and Dictionary.Add throws on a duplicate key.
        /// </summary>
        public Dictionary<TestUpdate, Tuple<string,string>> TestsDic { get; private set; } = new Dictionary<TestUpdate, Tuple<string,string>>();
        protected abstract Dictionary<TestUpdate, Tuple<string, string>> ParseTestDir(string testName, string testDir, out string error);

        public Dictionary<string, Tuple<string, string>> CatalogsDic { get; private set; } = new Dictionary<string, Tuple<string, string>>();
        protected abstract Dictionary<string, Tuple<string, string>> ParseCatalogsTestDir(string testName, string testDir, out string error);

        private string testsDir;
        public Tests(string testsDir)
        {
            this.testsDir = testsDir;
            // Dir must be set before Parse runs; it is built once here, from the shared tests root
            // and the subfolder name.
            Dir = System.IO.Path.Combine(AllTestsDir, testsDir);
        }
        /// <summary>
        /// Gives test names such as "Suite/Case" when testsDir is "Suite" and the folder is "Case".
        /// </summary>
        protected virtual string Prefix { get { return testsDir + "/"; } }
        private static string AllTestsDir { get { return TestsDirectory.AllTestsDir; } }
        /// <summary>
        /// Returns false only when the root folder is missing or a test folder holds several
        /// TestDirName folders. Messages from the two subclass parsers are added to error while the
        /// method still returns true, so callers must check error as well as the result.
        /// </summary>
        public bool Parse(out string error)
        {
           error = string.Empty;
            var dirInfo = new DirectoryInfo(Dir);
            if (!dirInfo.Exists)
            {
                error = "Не найдена папка тестов " + Dir;
                return false;
            }
            foreach (var dir in dirInfo.GetDirectories())
            {
                string testName = Prefix + dir.Name;
                var dirsFlag = dir.GetDirectories(TestDirName, SearchOption.AllDirectories);
                if (dirsFlag.Length == 0)
                {
                    // A test folder with no TestDirName folder throws instead of reporting through
                    // error.
                    throw new DirectoryNotFoundException();
                }
                if (dirsFlag.Length > 1)
                {
                    error = "Для " + testName + " несколько папок " + TestDirName;
                    return false;
                }
                // Both subclass parsers get the same located folder; either may return null, in
                // which case nothing is merged but its error text is still kept.
                var tests = ParseTestDir(testName, dirsFlag[0].FullName, out var error2);
                if (tests != null)
                {
                    foreach (var t in tests)
                    {
                        TestsDic.Add(t.Key, t.Value);
                    }
                }
                if (error2 != string.Empty)
                {
                    error += error2+"\n";
                }
                var catalogs = ParseCatalogsTestDir(testName, dirsFlag[0].FullName, out var error3);
                if (catalogs != null)
                {
                    foreach (var c in catalogs)
                    {
                        CatalogsDic.Add(c.Key, c.Value);
                    }
                }
                if (error3 != string.Empty)
                {

                    error += error3 + "\n";
                }
            }
            return true;
        }
        /// <summary>
        /// Builds one line per entry in the form "&lt;name&gt; &lt;update&gt; S57 - &lt;cell
        /// path&gt;. Vld &lt;report path&gt;.".
        /// </summary>
        public static string DicToString(Dictionary<TestUpdate, Tuple<string, string>> testDictionary)
        {
            string str = string.Empty;
            foreach (var m in testDictionary)
            {
                str += string.Format("{0} S57 - {1}. Vld {2}.\n", m.Key, m.Value.Item1, m.Value.Item2);
            }
            return str;
        }
        public static char split = '-';
        /// <summary>
        /// Shared helper that subclasses can call from ParseTestDir. For each base cell it pairs
        /// each cell file with its expected report and keys it by test name and update number.
        /// Cells without a plain "&lt;name&gt;.vld" report add nothing.
        /// </summary>
        public Dictionary<TestUpdate, Tuple<string,string>> ParseTestDirBase(string testName, string testDir, out string error)
        {
            error = string.Empty;
            var dic = new Dictionary<TestUpdate, Tuple<string,string>>();
            var dirInfo = new DirectoryInfo(testDir);
            var s57Files = dirInfo.GetFiles("*.000");
            // With more than one base cell in the folder, each key gets the cell name appended,
            // e.g. "Suite/Case-A" and "Suite/Case-B"; with one, the key is just the test name.
            bool isMany = s57Files.Length > 1;
            foreach (var s57File in s57Files)
            {
                // File names with more than one dot are skipped, so name0 is always the whole part
                // before the extension.
                if(s57File.Name.Split('.').Length != 2)
                {
                   continue;
                }
                string name0 = s57File.Name.Split('.')[0];
                // Collects every file of this cell whose three-character extension is a number:
                // ".000" gives key 0 and ".002" gives key 2, while ".vld" fails TryParse and is
                // ignored.
                var files = dirInfo.GetFiles(name0 + ".*");
                var f_001 = new Dictionary<int, string>();
                foreach (var f in files)
                {
                    if(f.Extension.Length != 4)
                    {
                        continue;
                    }
                    if (int.TryParse(f.Extension.Substring(1, 3), out var num))
                    {
                        f_001[num] = f.FullName;
                        continue;
                    }
                }
               // Matches per-update reports named like "<name>_edtn<digits>_upd<digits>" followed
               // by "vld".
               var regex = new Regex("^"+name0+ "_edtn" + @"\d+" + "_upd" + @"\d+" + "." + "vld" +"$");
            var vlds = dirInfo.GetFiles("*.vld").Where(f => regex.IsMatch(f.Name)).ToList();
                var vldAll = dirInfo.GetFiles("*.vld").Where(f => f.Name == name0 + ".vld").FirstOrDefault();
                if(vldAll != null)
                {
                    // Without any per-update report, only the base cell is tested, against the
                    // plain report; f_001[0] is present because the .000 file itself went through
                    // the loop above.
                    if(vlds.Count == 0)
                    {
                        TestUpdate testUpdate;
                        if (isMany)
                        {
                            testUpdate.Name = testName + split + name0;
                        }
                        else
                        {
                            testUpdate.Name = testName;
                        }
                        testUpdate.Update = 0;
                        
                        dic[testUpdate] = new Tuple<string, string>(f_001[0], vldAll.FullName);
                    }
                    else
                    {
                        // Each entry in f_001 gets its own key, whose Update is the file's
                        // extension number.
                        foreach (var f_001_0 in f_001)
                        {
                            TestUpdate testUpdate;
                            if (isMany)
                            {
                                testUpdate.Name = testName + split + name0;
                            }
                            else
                            {
                                testUpdate.Name = testName;
                            }
                            testUpdate.Update = f_001_0.Key;

                            // The report for each entry in f_001 is looked up by the file's own
                            // extension number.
                            var regex2 = new Regex(string.Format("^{0}_edtn"+@"\d+"+"_upd{1}" + "." + "vld"+"$",name0, f_001_0.Key));
                            var files2 = dirInfo.GetFiles("*.vld").Where(f => regex2.IsMatch(f.Name)).ToArray();
                            // The highest-numbered file is paired with the plain "<name>.vld"
                            // report instead of a per-update one; with only the .000 present, 0 is
                            // the maximum and the base file takes the plain report.
                            if (f_001_0.Key == f_001.Keys.Max())
                            {
                                var pu = Path.Combine(dirInfo.FullName, name0 + ".vld");
                                if (!File.Exists(pu))
                                {
                                    // A skipped entry gets no report; other updates are matched by
                                    // their own update numbers.
                                    continue;
                                }
                                dic[testUpdate] = new Tuple<string, string>(f_001_0.Value, pu);
                            }
                            else
                            {
                                // More than one per-update report for the same update number, for
                                // example from two editions, throws; none means that update is
                                // left out.
                                if (files2.Count() > 1)
                                {
                                    throw new InvalidOperationException();
                                }
                                if (files2.Count() == 0)
                                {
                                    continue;
                                }
                                dic[testUpdate] = new Tuple<string, string>(f_001_0.Value, files2[0].FullName);
                            }
                        }
                    }
                }
            }
            return dic;
        }

    }
    /// <summary>
    /// Locates the root folder that every Tests instance is built under.
    /// </summary>
    public class TestsDirectory
    {
        public static string AllTestsDir
        {
            get
            {
                // The first choice is a "Tests" folder in the user's Documents folder; the
                // assembly-relative search below runs only when that folder is missing.
                var dir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Tests");
                if (!Directory.Exists(dir))
                {
                    // The path split includes the assembly file name as its last segment.
                    var strs = Assembly.GetExecutingAssembly().Location.Split(Path.DirectorySeparatorChar).ToList();
                    if (strs.Count() < 8)
                    {
                        return dir;
                    }
                    // Drops the last six segments, the file name plus five folders, and looks for
                    // "Tests" there; a path with ten segments keeps the first four. Fewer than
                    // eight segments, or no such folder, leaves the Documents path as the result.
                    var str = string.Join(Path.DirectorySeparatorChar, strs.GetRange(0, strs.Count() - 6));
                    str = Path.Combine(str, "Tests");
                    if (Directory.Exists(str))
                    {
                        dir = str;
                    }
                }
                return dir;
            }
        }
    
    }
    /// <summary>
    /// One error entry: identifying texts, classification and the object it is reported on, with
    /// optional related objects.
    /// </summary>
    public class Err
    {
        public string Name;
        public string Message;
        public string Ref;
        public Errors.Cat Cat;
        public Errors.Category Category;
        public S57Lib.Errors.Group Group;
        public Obj Obj;
        public List<Obj>? Related;
        public bool HaveSame; //Есть такая же ошибка на другой версии (debug)
        public override string ToString()
        {
            // Group and HaveSame are not part of the text; Obj and Related are appended only when
            // present.
            string str = Name + "\n" + Message + "\n" + Ref + "\n" + Cat.ToString() + "\n" + Category.ToString();
            if(Obj != null)
            {
                str += string.Format("\nObject {0}", this.Obj);    
            }
            if (Related != null)
            {
                str += "\nRelated";
                foreach (var r in Related)
                {
                    str = str + "\n" + r.ToString();
                }
            }
            return str;
        }
        /// <summary>
        /// Compares only the record type and id of the two main objects, ignoring every other
        /// field.
        /// </summary>
        public bool SameObjRCNMRCID(Err other)
        {
            if(other == null)
            {
                return false;
            }
           return Obj.IsSameRCNMRCID(this.Obj, other.Obj); 
        }
        /// <summary>
        /// Every field except HaveSame must be equal. Related lists must both be null, or have
        /// equal counts with every entry here having an equal entry in the other list, in any
        /// order.
        /// </summary>
        public bool IsSame(Err other)
        {
            if (other == null)
            {
                return false;
            }
            if (this.Name != other.Name)
            {
                return false;
            }
            if (this.Ref != other.Ref)
            {
                return false;
            }
            if (this.Message != other.Message)
            {
                return false;
            }
            if (this.Cat != other.Cat)
            {
                return false;
            }
            if (this.Category != other.Category)
            {
                return false;
            }
            if (this.Group != other.Group)
            {
                return false;
            }
            if(!Obj.IsSame(this.Obj, other.Obj))
            {
                return false;
            }
            if( Related == null&& other.Related == null)
            {
                return true; 
            }
            if((Related != null && other.Related == null)|| (Related == null && other.Related != null))
            { 
                return false;
            }
            if(Related.Count != other.Related.Count)
            {
                return false;
            }
            foreach(var r in this.Related)
            {
                if(other.Related.FirstOrDefault(o => Obj.IsSame(o, r)) == null)
                {
                    return false;
                }
            }
            return true;
                   
        }
        /// <summary>
        /// Runs the same checks in the same order as IsSame and reports the first one that fails,
        /// or ErrDiff.None when all pass; ErrDiff.Null is returned for a null argument.
        /// </summary>
        public ErrDiff IsSameDiff(Err other)
        {
            if (other == null)
            {
                return ErrDiff.Null;
            }
            if (this.Name != other.Name)
            {
                return ErrDiff.Name;
            }
            if (this.Ref != other.Ref)
            {
                return ErrDiff.Ref;
            }
            if (this.Message != other.Message)
            {
                return ErrDiff.Message;
            }
            if (this.Cat != other.Cat)
            {
                return ErrDiff.Cat;
            }
            if (this.Category != other.Category)
            {
                return ErrDiff.Category;
            }
            if (this.Group != other.Group)
            {
                return ErrDiff.Group;
            }
            if (!Obj.IsSame(this.Obj, other.Obj))
            {
                return ErrDiff.Obj;
            }
            if (Related == null && other.Related == null)
            {
                return ErrDiff.None;
            }
            if ((Related != null && other.Related == null) || (Related == null && other.Related != null))
            {
                return ErrDiff.Related;
            }
            if (Related.Count != other.Related.Count)
            {
                return ErrDiff.Related;
            }
            foreach (var r in this.Related)
            {
                if (other.Related.FirstOrDefault(o => Obj.IsSame(o, r)) == null)
                {
                    return ErrDiff.Related;
                }
            }
            return ErrDiff.None;

        }


    }
    /// <summary>
    /// An object referenced by an error, identified by record type and id, with optional class
    /// name, coordinate and number.
    /// </summary>
    public class Obj : IComparable<Obj>
    {
        public S57Lib.Object.RCNM RCNM;
        public uint RCID;
        public string ClassName;
        public NetTopologySuite.Geometries.Coordinate Coordinate;
        public int? Num;

        /// <summary>
        /// Orders by RCNM, then RCID; ClassName, Coordinate and Num are ignored, so a result of 0
        /// does not imply IsSame. A null argument returns -1, placing this object first.
        /// </summary>
        public int CompareTo(Obj other)
        {

            if (other == null)
            {
                return -1;
            }
            if(this.RCNM < other.RCNM)
            {
                return -1;
            }
            if (this.RCNM > other.RCNM)
            {
                return 1;
            }
            if (this.RCID < other.RCID)
            {
                return -1;
            }
            if (this.RCID > other.RCID)
            {
                return 1;
            }
            return 0;


        }

        public override string ToString()
        {
            // Optional parts are left out rather than printed empty, e.g. "<class> <RCNM> <RCID>
            // Num 3 (<coordinate>)".
            string str = ClassName!=null? ClassName + " " : string.Empty;
            string num = Num != null ? String.Format(" Num {0}", Num) : string.Empty;
            string coord = Coordinate != null ? " (" + Coords.PrintCoordinate(Coordinate) + ")" : string.Empty;
            return str + this.RCNM + " " + this.RCID + num + coord;    
        }

        /// <summary>
        /// Two nulls count as equal and one null as different; otherwise record type, id, class
        /// name, coordinate (through VldParser.CompareCoordinates) and Num must all match.
        /// </summary>
        public static bool IsSame(Obj obj1, Obj obj2)
        {
            if(obj1 == null && obj2 == null)
            {
                return true;
            }
            if (obj1 == null && obj2 != null)
            {
                return false;
            }
            if (obj1 != null && obj2 == null)
            {
                return false;
            }
            if(obj1.RCNM != obj2.RCNM)
            {
                return false;
            }
            if (obj1.RCID != obj2.RCID)
            {
                return false;
            }
            if(obj1.ClassName != obj2.ClassName)
            {
                return false;
            }
            if (!VldParser.CompareCoordinates(obj1.Coordinate, obj2.Coordinate))
            {
                return false;
            }
            if(obj1.Num != obj2.Num)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same null rules as IsSame, but only the record type and id are compared.
        /// </summary>
        public static bool IsSameRCNMRCID(Obj obj1, Obj obj2)
        {
            if (obj1 == null && obj2 == null)
            {
                return true;
            }
            if (obj1 == null && obj2 != null)
            {
                return false;
            }
            if (obj1 != null && obj2 == null)
            {
                return false;
            }
            if (obj1.RCNM != obj2.RCNM)
            {
                return false;
            }
            if (obj1.RCID != obj2.RCID)
            {
                return false;
            }
           
            
            return true;
        }

    }
    /// <summary>
    /// Holds object fields with Num as uint?; the explicit conversion below turns it into an Obj.
    /// </summary>
    internal struct ObjData
    {
        public S57Lib.Object.RCNM RCNM;
        public uint RCID;
        public uint? Num;
        public string ClassName;
        public NetTopologySuite.Geometries.Coordinate Coordinate;
        static public explicit operator Obj(ObjData objData)
        {
            Obj obj = new Obj() { RCNM = objData.RCNM, RCID = objData.RCID, ClassName = objData.ClassName };
            // A null Num stays null; otherwise the value is cast to int.
            obj.Num = objData.Num == null ? (int?)null : (int)objData.Num;
            // The Coordinate reference is assigned, so the new Obj and this ObjData share the same
            // Coordinate instance.
            obj.Coordinate = objData.Coordinate;
            return obj;

        }

    }
}
