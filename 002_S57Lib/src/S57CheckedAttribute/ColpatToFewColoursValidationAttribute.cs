/*
 * The reverse of the colour pattern checks: reports ColpatToFewColours when COLPAT is set while
 * COLOUR is null or has fewer than two entries. IsValid makes the decision and Check only wraps a
 * failure in the error.
 */
using System.Reflection;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// COLPAT : COLOUR count less than 2 and COLPAT is present
    /// </summary>
    public class ColpatToFewColoursValidationAttribute : S57ObjectCheckedAttribute 
    {
        private bool IsValid(S57Object s57Object)
        {
            PropertyInfo? colourInfo = s57Object.GetType().GetProperty(Attr.COLOUR.ToString());
            PropertyInfo? colpatInfo = s57Object.GetType().GetProperty(Attr.COLPAT.ToString());
            if (colourInfo is null || colpatInfo is null)
                return true;

            List<int>? colours = (List<int>?)colourInfo.GetValue(s57Object);
            // Unlike the non-zero count in ColourNoColpatValidationAttribute, zero entries count
            // here, so [1, 0] passes.
            if (colours is not null && colours.Count() > 1)
                return true;

            List<int>? colpat = (List<int>?)colpatInfo.GetValue(s57Object);
            // For example, COLOUR [1] with COLPAT [1] gives false and an error. An empty COLPAT
            // list also counts as set.
            return colpat is null;
        }

        internal override Error? Check(S57Object s57Object)
        {
            if (!IsValid(s57Object))
            {
                return new ColpatToFewColours
                {
                    S57Object = s57Object
                };
            }
            return null;
        }
    }
}
