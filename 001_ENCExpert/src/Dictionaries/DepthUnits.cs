/*
 * Maps a depth-units code from the dataset parameters to its label. Codes 1 to 4 are known, and
 * every other code, zero included, reads as an empty string.
 */
using System.Collections.Generic;

namespace ENCExpert.Dictionaries
{
    internal class DepthUnits
    {
        private Dictionary<int, string> dictionary = new Dictionary<int, string>()
        {
            {  1, "metres"  },
            {  2, "fathoms and feet"    },
            {  3, "feet"                },
            {  4, "fathoms and fractions"},
        };

        public string this[int index]
        {
            get
            {
                if (!dictionary.ContainsKey(index))
                {
                    // Map prints an unknown code such as 5 as "5 ()" in its header line.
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
