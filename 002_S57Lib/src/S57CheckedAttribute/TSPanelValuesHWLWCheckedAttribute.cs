/*
 * Checks that the third comma-separated field of TS_TSP is exactly HW or LW. Objects without
 * TS_TSP, with it null, or with fewer than three fields pass.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using System.Reflection;


namespace S57Lib.S57CheckedAttribute
{
    public class TSPanelValuesHWLWCheckedAttribute : S57ObjectCheckedAttribute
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

            if (arrValues.Length < 3)
            {
                return null;
            }

            string txt = arrValues[2];
            // The match is exact and case-sensitive, so "hw" or " HW" with a leading space fails.
            // Example: "A1,Name,HW,..." passes and "A1,Name,XX" is reported.
            if( txt == "HW" || txt == "LW")
            {
                return null;
            }

            return new TSPanelValuesHWLW()
            {
                S57Object = s57Object,
            };
        }
    }
}
