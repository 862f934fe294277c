/*
 * Translates integer vertical-datum codes 1 to 30 into tidal or water-level reference names
 * through a per-instance table. A read-only indexer returns an empty string for unknown codes
 * instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace ENCExpert.Dictionaries
{
    class VerticalDatum
    {
        /// <summary>
        /// Codes are contiguous from 1 to 30. A duplicate key added here would make the initializer
        /// throw on construction, while repeated names would be accepted.
        /// </summary>
        private Dictionary<int, string> dictionary = new Dictionary<int, string>()
        {
            {1, "Mean low water springs"},
            {2, "Mean lower low water springs"},
            {3, "Mean sea level"},
            {4, "Lowest low water"},
            {5, "Mean low water"},
            {6, "Lowest low water springs"},
            {7, "Approximate mean low water springs"},
            {8, "Indian spring low water"},
            {9, "Low water springs"},
            {10, "Approximate lowest astronomical tide"},
            {11, "Nearly lowest low water"},
            {12, "Mean lower low water"},
            {13, "Low water"},
            {14, "Approximate mean low water"},
            {15, "Approximate mean lower low water"},
            {16, "Mean high water"},
            {17, "Mean high water springs"},
            {18, "High water"},
            {19, "Approximate mean sea level"},
            {20, "High water springs"},
            {21, "Mean higher high water"},
            {22, "Equinoctial spring low water"},
            {23, "Lowest astronomical tide"},
            {24, "Local datum"},
            {25, "International Great Lakes Datum 1985"},
            {26, "Mean water level"},
            {27, "Lower low water large tide"},
            {28, "Higher high water large tide"},
            {29, "Nearly highest high water"},
            {30, "Highest astronomical tide (HAT)"}
        };

        public String this[int index]
        {
            get 
            { 
                // Guarding with ContainsKey keeps a missing code, such as this[0] or this[31],
                // from raising KeyNotFoundException. A known code like this[3] returns "Mean sea
                // level".
                if (!dictionary.ContainsKey(index))
                {
                    return string.Empty;
                }
                return dictionary[index]; 
            }
        }
    }
}
