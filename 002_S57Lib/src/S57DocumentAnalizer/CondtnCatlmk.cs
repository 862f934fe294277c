/*
 * Uses reflection to find objects whose CONDTN property holds 4 and whose CATLMK property lacks a
 * value of 18 or 19, reporting one error per object found.
 */
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using System.Xml.Serialization;

namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// Ensure that every object instance with CONDTN = 4 has an associated instance of CATLMK 
    /// with a value of 18 or 19.
    /// </summary>
    public class CondtnCatlmk : DocumentAnalizer
    {
        public CondtnCatlmk(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            List<int> values = new List<int>() { 18, 19 };
            var condtn4 = S57Tree.S57Objects.Where(s =>
            {
                if (s.GetType().GetProperty("CONDTN")?.GetValue(s) is int c && c == 4)
                {
                    // Object types without a CATLMK property are never reported, even with CONDTN
                    // 4.
                    if (s.GetType().GetProperty("CATLMK") is not null)
                    {
                        if (s.GetType().GetProperty("CATLMK")?.GetValue(s) is List<int> catlmK)
                        {
                            return !(catlmK.Exists(v => values.Any(x => x == v)));
                        }
                        // A CATLMK property whose value is not a List<int>, such as null, counts
                        // as lacking 18 and 19.
                        return true;
                    }
                }
                return false;
            });

            foreach (var s in condtn4.ToList())
            {
                S57Tree.Errors.Add(new S57DocumentError.CondtnCatlmk()
                {
                    S57Object = s
                });
            }
            return true;
        }
    }
}
