/*
 * Maps the four unit codes 1 to 4 to unit names such as metres or feet. Its read-only indexer
 * returns an empty string for any other code, for example this[5].
 */
using System.Collections.Generic;

namespace ENCExpert.Dictionaries
{
    class PositionalAccuracyUnits
    {
        private Dictionary<int, string> dictionary = new Dictionary<int, string>()
        {
            {1, "metres"},
            {2, "degrees of arc"},
            {3, "millimeters"},
            {4, "feet"}
        };

        public string this[int index] 
        { 
            get
            {
                if (!dictionary.ContainsKey(index))
                {
                    return string.Empty;
                }

                return dictionary[index];
            } 
        }
    }
}
