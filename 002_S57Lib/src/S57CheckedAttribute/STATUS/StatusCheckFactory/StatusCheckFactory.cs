/*
 * Defines seven pairwise rules over an S-57 STATUS value list, plus a factory that maps the
 * letters a to g to one executor each. Each rule pairs one main status value with a set of partner
 * values that may not appear alongside it. A caller takes the static letter list, fetches each
 * executor by letter and calls CheckAndAddError. That method runs the subclass's CheckValues and,
 * on a hit, appends one error holding the object and both values. Each executor reports at most
 * one error per call, for the first partner found in list order.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError.InvalidStatusCombination;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.STATUS.StatusCheckFactory
{
    internal abstract class InavlidStatusCombianationExecutor
    {
        /// <summary>
        /// Key the factory stores this executor under; the switch below also reads it, and any
        /// letter not matched there, including "a", falls to the A error class.
        /// </summary>
        public abstract string Type { get; }
        /// <summary>
        /// The status value that must be present before any partner is searched for.
        /// </summary>
        public abstract int MainValue { get; }
        /// <summary>
        /// Returns true and sets value to the partner found when the rule fires; otherwise value is
        /// 0.
        /// </summary>
        public abstract bool CheckValues(List<int> list, out int value);

        /// <summary>
        /// statusList must be non-null, since every CheckValues calls Contains on it directly;
        /// errors is appended in place and never cleared.
        /// </summary>
        public void CheckAndAddError(List<int> statusList, List<Error> errors, S57Object s57Object)
        {
            if (CheckValues(statusList, out int value))
            {
                // Each rule reports through the error class of its letter (559a to 559g), with
                // MainValue as First and the partner as Second.
                InvalidStatusCombination error = Type switch
                {
                    "b" => new InvalidStatusCombinationB(),
                    "c" => new InvalidStatusCombinationC(),
                    "d" => new InvalidStatusCombinationD(),
                    "e" => new InvalidStatusCombinationE(),
                    "f" => new InvalidStatusCombinationF(),
                    "g" => new InvalidStatusCombinationG(),
                    _ => new InvalidStatusCombinationA(),
                };
                error.S57Object = s57Object;
                error.First = MainValue;
                error.Second = value;
                errors.Add(error);
            }
        }
    }

    internal class InvalidStatusCombinationExecutorA : InavlidStatusCombianationExecutor
    {
        public override string Type => "a";

        public override int MainValue => 1;

        /// <summary>
        /// Example: for [2, 1, 7] the list contains 1 and FindIndex returns 0, so value is 2, not
        /// 7; the first partner in list order wins, whether it comes before or after MainValue.
        /// </summary>
        public override bool CheckValues(List<int> list, out int value)
        {
            if (list.Contains(MainValue))
            {
                // Partners are 2, 5 or 7; duplicates of MainValue alone never match, since 1 is
                // not a partner.
                var index = list.FindIndex(x => x == 2 || x == 5 || x == 7);

                if(index >= 0)
                {
                    value = list[index];
                    return true;
                }
            }

            // An out parameter needs a value on every path; 0 marks no match.
            value = 0;
            return false;
        }
    }

    internal class InvalidStatusCombinationExecutorB : InavlidStatusCombianationExecutor
    {
        public override string Type => "b";
        public override int MainValue => 3;

        public override bool CheckValues(List<int> list, out int value)
        {
            if (list.Contains(MainValue))
            {
                // Partners are 4 or 11. Because 4 is also rule c's MainValue, a list [3, 4, 5]
                // fires both b with (3, 4) and c with (4, 5).
                var index = list.FindIndex(x => x == 4 || x == 11);

                if (index >= 0)
                {
                    value = list[index];
                    return true;
                }
            }

            value = 0;
            return false;
        }
    }

    internal class InvalidStatusCombinationExecutorC : InavlidStatusCombianationExecutor
    {
        public override string Type => "c";
        public override int MainValue => 4;

        public override bool CheckValues(List<int> list, out int value)
        {
            if (list.Contains(MainValue))
            {
                // Partners are 5 or 9, each also the MainValue of rules d and e.
                var index = list.FindIndex(x => x == 5 || x == 9);

                if (index >= 0)
                {
                    value = list[index];
                    return true;
                }
            }

            value = 0;
            return false;
        }
    }

    internal class InvalidStatusCombinationExecutorD : InavlidStatusCombianationExecutor
    {
        public override string Type => "d";
        public override int MainValue => 5;

        public override bool CheckValues(List<int> list, out int value)
        {
            if (list.Contains(MainValue))
            {
                // Only 11 is a partner, so [5, 11] raises d, and [4, 5, 11] raises c with (4, 5)
                // and d with (5, 11).
                var index = list.FindIndex(x => x == 11);

                if (index >= 0)
                {
                    value = list[index];
                    return true;
                }
            }

            value = 0;
            return false;
        }
    }

    internal class InvalidStatusCombinationExecutorE : InavlidStatusCombianationExecutor
    {
        public override string Type => "e";
        public override int MainValue => 9;

        public override bool CheckValues(List<int> list, out int value)
        {
            if (list.Contains(MainValue))
            {
                // Only 11 is a partner.
                var index = list.FindIndex(x => x == 11);

                if (index >= 0)
                {
                    value = list[index];
                    return true;
                }
            }

            value = 0;
            return false;
        }
    }

    internal class InvalidStatusCombinationExecutorF : InavlidStatusCombianationExecutor
    {
        public override string Type => "f";
        public override int MainValue => 16;

        public override bool CheckValues(List<int> list, out int value)
        {
            if (list.Contains(MainValue))
            {
                // Only 17 is a partner.
                var index = list.FindIndex(x => x == 17);

                if (index >= 0)
                {
                    value = list[index];
                    return true;
                }
            }

            value = 0;
            return false;
        }
    }

    internal class InvalidStatusCombinationExecutorG : InavlidStatusCombianationExecutor
    {
        public override string Type => "g";
        public override int MainValue => 8;

        public override bool CheckValues(List<int> list, out int value)
        {
            if (list.Contains(MainValue))
            {
                // Only 14 is a partner.
                var index = list.FindIndex(x => x == 14);

                if (index >= 0)
                {
                    value = list[index];
                    return true;
                }
            }

            value = 0;
            return false;
        }
    }

    internal class InvalidStatusCombinationFactory
    {
        /// <summary>
        /// This order sets the order the rules run in, and so the order of errors in the result.
        /// </summary>
        private static readonly List<string> types = new List<string>()
        {
            "a",
            "b",
            "c",
            "d",
            "e",
            "f",
            "g",
        };

        /// <summary>
        /// Returns the shared list instance, not a copy; the constructor reads it by index, so its
        /// order must stay a to g to match the executors added there.
        /// </summary>
        public static List<string> GetTypes()
        {
            return types;
        }

        /// <summary>
        /// Per instance, so each factory holds its own executors.
        /// </summary>
        private Dictionary<string, InavlidStatusCombianationExecutor> ExecutorMap = new Dictionary<string, InavlidStatusCombianationExecutor>();

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so the letters in the list must stay distinct.
        /// </summary>
        public InvalidStatusCombinationFactory()
        {
            ExecutorMap.Add(GetTypes()[0], new InvalidStatusCombinationExecutorA());
            ExecutorMap.Add(GetTypes()[1], new InvalidStatusCombinationExecutorB());
            ExecutorMap.Add(GetTypes()[2], new InvalidStatusCombinationExecutorC());
            ExecutorMap.Add(GetTypes()[3], new InvalidStatusCombinationExecutorD());
            ExecutorMap.Add(GetTypes()[4], new InvalidStatusCombinationExecutorE());
            ExecutorMap.Add(GetTypes()[5], new InvalidStatusCombinationExecutorF());
            ExecutorMap.Add(GetTypes()[6], new InvalidStatusCombinationExecutorG());
        }

        /// <summary>
        /// Returns null for a letter that is not in the map.
        /// </summary>
        public InavlidStatusCombianationExecutor getExecutor(string type)
        {
            if (ExecutorMap.TryGetValue(type, out InavlidStatusCombianationExecutor value))
            {
                return value;
            }

            return null;
        }
    }
}
