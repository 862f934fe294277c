/*
 * Checks the orientation entries of the TS_TSP panel string. After the string is split on commas,
 * each field at index 3, 5, 7 and so on must be exactly three characters that parse as an integer
 * from 1 to 360. The first failing field makes Check return a TSPanelValuesOrnt error.
 */
using System.Reflection;
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;



namespace S57Lib.S57CheckedAttribute
{
    internal class TSPanelValuesOrntCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            PropertyInfo tspProperty = s57Object.GetType().GetProperty(Attr.TS_TSP.ToString());
            if (tspProperty == null)
            {
                return null;
            }

            string propertyValue = (string)tspProperty.GetValue(s57Object, null);
            if (propertyValue == null)
            {
                return null;
            }

            char delimiter = ',';
            String[] arrValues = propertyValue.Split(delimiter); //split by tide and stream split values

            if (!CheckLeastOneTideStreamOrntValue(arrValues))
            {
                return new TSPanelValuesOrnt()
                {
                    S57Object = s57Object
                };
            }

            return null;
        }

        /// <summary>
        /// Returns true when no orientation field exists, for example with only three fields,
        /// because the loop then tests nothing.
        /// </summary>
        private bool CheckLeastOneTideStreamOrntValue(string[] arrStr)
        {
            if (arrStr == null)
            {
                return false;
            }

            for (int i = 0; i < arrStr.Length; i++)
            {
                if (i > 2 && i % 2 == 1) //orient values are in sequence 3,5,..
                {
                    // Example: "045" parses to 45 and passes, "45" fails on length, and "000"
                    // passes this test but fails the range check below.
                    if (!int.TryParse(arrStr[i], out int value) || arrStr[i].Length!=3)
                    {
                        return false;//is format of exactly 3 digits
                    }

                    if(!IsIntValue(value, 1, 360))//1-360
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Enumerable.Range(begin, end) yields end numbers starting at begin, so the arguments 1
        /// and 360 give the list 1 through 360 inclusive.
        /// </summary>
        public bool IsIntValue(int number, int begin, int end)
        {
            return Enumerable.Range(begin, end).ToList().Contains(number);
        }
    }
}
