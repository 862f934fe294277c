/*
 * Maps a height-units code to "metres" or "feet". Any other code gives an empty string, so the
 * caller's "code (label)" text shows the bare code followed by empty parentheses.
 */
using System.Collections.Generic;

namespace ENCExpert.Dictionaries
{
    internal class HeightUnits
    {
        private Dictionary<int, string> dictionary = new Dictionary<int, string>()
        {
            {  1, "metres"  },
            {  2, "feet"    },
        };

        public string this[int index]
        {
            get
            {
                if (!dictionary.ContainsKey(index))
                {
                    return string.Empty;
                }
                else
                {
                    return dictionary[index];
                }
            }
        }
    }
}
