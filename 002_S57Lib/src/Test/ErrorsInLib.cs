/*
 * Builds a single shared catalogue of every concrete Error subclass in the executing assembly,
 * recording each one's No and XmlReference. Print then lists the errors in groups, depending on
 * whether a number and a reference exist. All the reflection work happens in the private
 * constructor, which the static instance field initializer runs. GetInstanse only hands back that
 * object, and Print reads the lists the constructor filled.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError;
using System.Reflection;

namespace S57Lib.Test
{
    public class ErrorsInLib
    {
        public Dictionary<string, string> ErrorRefDic { get { return erroRefDic; } }
        public List<ErrorInfo> ErrorInfo { get { return errorInfo; } }

        /// <summary>
        /// Maps error number to reference. An error is added only when its No is neither empty nor
        /// "0" and its reference is non-empty. A later type with the same No overwrites an earlier
        /// one.
        /// </summary>
        Dictionary<string, string> erroRefDic = new Dictionary<string, string>();
        List<ErrorInfo> errorInfo = new List<ErrorInfo>();
        private ErrorsInLib()
        {
            erroRefDic = new Dictionary<string, string>();
            var errors = Assembly.GetExecutingAssembly().GetTypes().Where(t => t.IsSubclassOf(typeof(Error))).ToList();

            foreach (var er in errors)
            {
                // Writes the name and namespace of any Error subclass whose namespace matches none
                // of the listed ones. The type is still processed below, not skipped.
                if(!er.Namespace.Contains("S57Lib.S57DocumentError") && !er.Namespace.Contains("S57Lib.S57ObjectError") 
                    && !er.Namespace.Contains("S57Lib.Object.FeatureError") && !er.Namespace.Contains("S57Lib.Object.SpatialError") && er.Namespace != "S57Lib.Errors" && !er.Namespace.Contains("S57Lib.CatalogErrors"))
                {
                    Console.WriteLine(er.Name + " находится " + er.Namespace);
                }

                if (!er.IsAbstract)
                {
                    // The true argument lets Activator use a non-public parameterless constructor.
                    Error? error = (Error?)Activator.CreateInstance(er, true);
                    string xmlRef = string.Empty;
                    // If the XmlReference getter throws, the reference is recorded as empty and
                    // the scan goes on.
                    try
                    {
                        xmlRef = error.XmlReference;
                    }
                    catch
                    {
                        xmlRef = string.Empty;
                    }

                    if (error.No != "0" && error.No != string.Empty && xmlRef != string.Empty)
                    {
                        erroRefDic[error.No] = xmlRef;
                    }
                    // Every concrete subclass is added here, including those left out of the
                    // dictionary above.
                    errorInfo.Add(new ErrorInfo() { No = error.No, Ref = xmlRef, ClassName = error.GetType().Name });
                }      
            }
        }

        private static readonly ErrorsInLib instance = new ErrorsInLib();
        public static ErrorsInLib GetInstanse()
        {
            return instance;
        }

        public void Print()
        {

            Console.WriteLine("Ошибки которые делал сам по интуиции фиксировал ошибочную ситуацию не привязывая к s57");
            // The three groups are: No empty or "0"; No set but no reference; both set. The last
            // two are ordered by Error.NoToInt.
            foreach (var er in ErrorInfo.Where(x=>x.No==string.Empty || x.No=="0"))
            {
                Console.WriteLine(er.ClassName);
            }


            Console.WriteLine("\nКоторые сделаны по S58 но я делал когда тестов не было им нужна доработка");
            foreach (var er in ErrorInfo.Where(x => x.No != string.Empty&& x.No != "0" && x.Ref==string.Empty).OrderBy(x=>Error.NoToInt(x.No)))
            {
                Console.WriteLine(er.No+" "+er.ClassName);
            }

            Console.WriteLine("\nНормальные по тесту начато тестирование");
            foreach (var er in ErrorInfo.Where(x => x.No != string.Empty && x.No != "0" && x.Ref != string.Empty).OrderBy(x=> Error.NoToInt(x.No)))
            {
                Console.WriteLine(er.ToString());
            }
        }
    }
}
