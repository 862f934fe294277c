/*
 * Flags an object whose COLOUR list has two or more entries while its type defines a COLPAT
 * property but its attribute dictionary holds no COLPAT. It reports this as a RequiredField error
 * with its own message and title.
 */
using System.Reflection;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// COLPAT : ERROR - COLOUR contains more than one value, but mandatory COLPAT is missing
    /// </summary>
    public class COLPATCOLOURValidationAttribute : S57ObjectCheckedAttribute 
    {
        /// <summary>
        /// Returns true when no error applies: a type without COLOUR or COLPAT, or a null or
        /// single-entry COLOUR list, counts as valid.
        /// </summary>
        public static bool IsValid(S57Object s57Object)
        {
            PropertyInfo? colourInfo = s57Object.GetType().GetProperty("COLOUR");
            if (colourInfo is null)
                return true;

            List<int>? colours = (List<int>?)colourInfo.GetValue(s57Object);
            if (colours is null || colours.Count < 2)
                return true;

            if (s57Object.GetType().GetProperty("COLPAT") is null)
                return true;

            // Presence is read from the attribute dictionary, not from the COLPAT property value.
            return s57Object.Attributes.Has(Attr.COLPAT);
        }

        internal override Error? Check(S57Object s57Object)
        {
            if (!IsValid(s57Object))
            {
                return new RequiredField(s57Object.GetType().Name, Attr.COLPAT.ToString())
                {
                    S57Object = s57Object,
                    SpecialXmlMessage = "COLOUR contains more than one value, but mandatory attribute COLPAT is missing.",
                    SpecialTitle = "ColourMissingMandatoryColpat"
                };
            }
            return null;
        }
    }
}
