/*
 * Maps each value that GetUniqueRef yields for a test's vld content to the tests whose content
 * contains it. RefVlds computes the map from Tester's test list in parallel and caches it.
 * GenerateFile writes that map as JSON, RefVldsFromFile reads the JSON back lazily, and Print
 * lists either map. One shared instance is exposed through GetInstanse.
 */
using S57Lib.Errors;
using System.Collections.Concurrent;
using Newtonsoft.Json;

namespace S57Lib.Test.Support;

public class RefInVld
{
    /// <summary>
    /// Stays null until RefVldsFromFile is first read. Because the field is public, setting it back
    /// to null forces the file to be read again.
    /// </summary>
    public Dictionary<string, List<TestUpdate>>? refVldsFromFile;
    public Dictionary<string, List<TestUpdate>> RefVldsFromFile
    {
        get
        {
            JsonSerializer serializer = new JsonSerializer();

            // The file must already exist, because FileMode.Open throws otherwise; GenerateFile is
            // what creates it.
            if (refVldsFromFile == null)
            {
                using (FileStream streamIn = new FileStream(FileName, FileMode.Open))
                using (StreamReader reader = new StreamReader(streamIn))
                {
                    refVldsFromFile = (Dictionary<string, List<TestUpdate>>?)serializer.Deserialize(reader, typeof(Dictionary<string, List<TestUpdate>>));
                }
            }
            return refVldsFromFile;
        }
    }

    private Dictionary<string, List<TestUpdate>>? refVlds;
    public Dictionary<string, List<TestUpdate>> RefVlds
    {
        get
        {
            // Computed once for the single instance, so tests added after the first read are not
            // reflected.
            if (refVlds == null)
            { 
                refVlds = ParseRefVlds();
            }
            return refVlds;
        }
    }

    private Dictionary<string, List<TestUpdate>> ParseRefVlds() {
            var tester = Tester.GetInstanse();
            var concurrentRefToVlds = new ConcurrentDictionary<string, List<TestUpdate>>();
            // Tests are processed in parallel. GetOrAdd gives every thread the same list for a
            // key, and the lock guards it because List is not thread-safe. As a result, the order
            // of tests inside a list can differ between runs.
            System.Threading.Tasks.Parallel.ForEach(tester.allTests, test =>
            {
                var parser = new VldParser(test.Value.Item2);
                foreach (var j in parser.GetUniqueRef())
                {
                    var list = concurrentRefToVlds.GetOrAdd(j, _ => new List<TestUpdate>());
                    lock (list)
                    {
                        list.Add(test.Key);
                    }
                }
            });
            // Copied into a plain Dictionary so callers get the declared type rather than the
            // concurrent one.
            return concurrentRefToVlds.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
    }

    /// <summary>
    /// Reading RefVlds here starts the parallel scan if it has not run yet. FileMode.Create
    /// overwrites any earlier file.
    /// </summary>
    public void GenerateFile()
    {
        using (FileStream streamOut = new FileStream(FileName, FileMode.Create))
        using (StreamWriter writer = new StreamWriter(streamOut))
        {
            JsonSerializer serializer = new JsonSerializer();
            serializer.Serialize(writer, RefVlds);
        }
    }

    public void Print(Dictionary<string, List<TestUpdate>> refVlds) {
        // Keys are ordered by the number Error.NoToInt derives from the part left after the check
        // prefix is removed, not by string order.
        foreach (var s in refVlds.OrderBy(r => Error.NoToInt(r.Key.Replace("S-58, Ed. 6.1.0, check", "")))) {
            Console.Write($"\"{s.Key}\" ");
            foreach (var t in s.Value) {
                Console.Write($"[{t.Name} {t.Update}] ");
            }
            Console.WriteLine();
        }
        // Finishes with the total number of keys.
        Console.WriteLine($"Всего {refVlds.Count}");
    }


    private string FileName => Path.Combine(TestsDirectory.AllTestsDir, "refs_in_vld_files.txt");


    /// <summary>
    /// Created eagerly and reachable only through GetInstanse, because the constructor is private,
    /// so all callers share one cache.
    /// </summary>
    private static readonly RefInVld instance = new RefInVld();
    public static RefInVld GetInstanse() { return instance; }
    private RefInVld() { }
}
