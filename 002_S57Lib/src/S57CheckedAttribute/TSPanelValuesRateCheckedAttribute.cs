/*
 * Checks the rate entries of the TS_TSP panel string. After the string is split on commas, each
 * field at index 4, 6, 8 and so on must contain a dot, contain no dollar sign, parse as an en-US
 * number, and lie between 0 and 20 inclusive. The first failing field makes Check return a
 * TSPanelValuesRate error.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using System.Globalization;
using System.Reflection;


namespace S57Lib.S57CheckedAttribute
{
    internal class TSPanelValuesRateCheckedAttribute : S57ObjectCheckedAttribute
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

            if (!CheckLeastOneTideStreamRateValue(arrValues))
            {
                return new TSPanelValuesRate()
                {
                    S57Object = s57Object
                };
            }

            return null;
        }

        /// <summary>
        /// Returns true when the string has fewer than five fields, since no rate field is then
        /// tested.
        /// </summary>
        private bool CheckLeastOneTideStreamRateValue(string[] arrStr)
        {
            if (arrStr == null)
            {
                return false;
            }

            for (int i = 0; i < arrStr.Length; i++)
            {
                if (i > 2 && i % 2 == 0) //rate values are in sequence 4,6,..
                {
                    // NumberStyles.Any below accepts a currency symbol, which is "$" in en-US, so
                    // the dollar sign is rejected here first. Example: "2.5" continues, and "3"
                    // fails because it has no dot.
                    if (arrStr[i].IndexOf('.') <0 || arrStr[i].IndexOf('$') >= 0)
                    {
                        return false; //decimal separator is mandatory
                    }

                    // Parsing is fixed to en-US so that the dot is read as the decimal separator
                    // whatever the machine's culture.
                    if (!double.TryParse(arrStr[i], NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out double value)) 
                    {
                        return false; //value must a floating value
                    }

                    if (!IsFloatingValue(value, 0, 20))//0-20
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Both bounds are inclusive: 20.0 passes and 20.1 fails.
        /// </summary>
        public bool IsFloatingValue(double number, double begin, double end)
        {
            return number >= begin && number <= end;
        }
    }
}
