/*
 * Checks that the first comma-separated field of TS_TSP (the text before any comma) is a nonempty
 * run of ASCII letters and digits. Objects without TS_TSP, or with it null, pass.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;



namespace S57Lib.S57CheckedAttribute
{
    public class TSPanelValuesRefIdCheckedAttribute : S57ObjectCheckedAttribute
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
            // Split always returns at least one element, so index 0 exists. A string that starts
            // with a comma gives an empty first field, and that is reported.
            string str = arrValues[0];
            if (CheckAlphaNumericalValue(str))
            {
                return null;
            }

            return new TSPanelValuesRefId()
            {
                S57Object = s57Object
            };
        }

        private bool CheckAlphaNumericalValue(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }

            // Only A–Z, a–z and 0–9 match; spaces, hyphens and accented letters fail. Example:
            // "TS01" passes and "TS-01" fails.
            Regex regx = new Regex("^[a-zA-Z0-9]*$");
            return regx.IsMatch(str);
        }
    }
}
