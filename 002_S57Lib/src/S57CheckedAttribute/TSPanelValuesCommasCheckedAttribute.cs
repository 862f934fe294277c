/*
 * Requires the TS_TSP text of an object to contain exactly 28 commas, which means 29
 * comma-separated fields. Objects without a TS_TSP property, or with it null, pass. An empty
 * string has zero commas and is reported.
 */
using System.Reflection;
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;



namespace S57Lib.S57CheckedAttribute
{
    public class TSPanelValuesCommasCheckedAttribute : S57ObjectCheckedAttribute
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

            int commasCount = CountRepeatedCharacters(propertyValue); //number of commas must be equal to 28

            if (commasCount == 28)
            {
                return null;
            }

            return new TSPanelValuesCommas()
            {
                S57Object = s57Object,
            };
        }

        /// <summary>
        /// Counts every occurrence of the character (a comma by default) anywhere in the string,
        /// including adjacent commas that enclose empty fields.
        /// </summary>
        private int CountRepeatedCharacters(string str, char chr = ',')
        {
            return str.Count(repeatChar => repeatChar == chr);
        }
    }
}
