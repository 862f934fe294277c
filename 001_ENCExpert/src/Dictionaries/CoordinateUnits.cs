/*
 * Turns a numeric coordinate-units code into a readable label for the chart header summary that
 * Map builds; any code outside 1 to 3 gives an empty string.
 */
using System.Collections.Generic;

namespace ENCExpert.Dictionaries
{
    internal class CoordinateUnits
    {
        private Dictionary<int, string> dictionary = new Dictionary<int, string>()
        {
            {  1, "Latitude/Longitude"  },
            {  2, "Easting/Northing"    },
            {  3, "Units on the chart/map"  },
        };

        public string this[int index]
        {
            get
            {
                // The lookup is checked, so a code such as 4 yields an empty label instead of a
                // KeyNotFoundException.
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
