/*
 * Reports ColourNoColpat when an object type defines both COLOUR and COLPAT, at least two non-zero
 * colours are set, and the COLPAT value is null.
 */
using System.Reflection;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// COLPAT : ERROR - Attribute value not consistent with attribute COLOUR
    /// </summary>
    public class ColourNoColpatValidationAttribute : S57ObjectCheckedAttribute 
    {
        internal override Error? Check(S57Object s57Object)
        {
            PropertyInfo? colourInfo = s57Object.GetType().GetProperty(Attr.COLOUR.ToString());
            PropertyInfo? colpatInfo = s57Object.GetType().GetProperty(Attr.COLPAT.ToString());
            if (colourInfo is null || colpatInfo is null)
                return null;

            List<int>? colours = (List<int>?)colourInfo.GetValue(s57Object);
            // Zero entries are not counted: [1, 0] counts one and passes, while [1, 3] counts two
            // and is checked further.
            if (colours is null || colours.Where(c => c != 0).Count() < 2)
                return null;

            List<int>? colpat = (List<int>?)colpatInfo.GetValue(s57Object); ;
            // Only a null COLPAT is reported; an empty list counts as present.
            if (colpat is null)
            {
                return new ColourNoColpat
                {
                    S57Object = s57Object
                };
            }
            return null;
        }
    }
}
