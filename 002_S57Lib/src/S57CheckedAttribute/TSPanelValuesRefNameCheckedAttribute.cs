/*
 * Checks that the second comma-separated field of TS_TSP is a nonempty run of ASCII letters. A
 * string with no comma has no second field and is reported at once. Objects without TS_TSP, or
 * with it null, pass.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using System.Reflection;
using System.Text.RegularExpressions;

namespace S57Lib.S57CheckedAttribute
{
    public class TSPanelValuesRefNameCheckedAttribute : S57ObjectCheckedAttribute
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
            string[] arrValues = propertyValue.Split(delimiter); //split by tide and stream split values

            // Guards the index below, because with a single field arrValues[1] would be out of
            // range.
            if (arrValues.Length == 1)
            {
                return new TSPanelValuesRefName()
                {
                    S57Object = s57Object
                };
            }

            var str = arrValues[1];
            if (CheckAlphabeticValue(str))
            {
                return null;
            }

            return new TSPanelValuesRefName()
            {
                S57Object = s57Object
            };
        }

        private bool CheckAlphabeticValue(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }

            // Letters only: "Dover" passes, while "Dover2" and "North Port" fail because digits
            // and spaces are outside the class.
            Regex regx = new Regex("^[a-zA-Z]*$");
            return regx.IsMatch(str);
        }
    }
}
