/*
 * Returns null when the value is absent or well formed, and an AttributeFormat error naming SHIPAM
 * otherwise. A valid value has exactly two comma-separated parts that each parse as a double under
 * the current culture.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError;

namespace S57Lib.S57Attribute
{
    internal class SHIPAMChekedAttribute : ChekedAttribute
    {
        internal override S57Lib.Errors.Error Check(object obj)
        {
            if (obj == null)
                return null;

            string str = obj as string;

            string[] strs = str.Split(',');
            if (strs.Length == 2)
            {
                double dmmm;
                // Both parts are parsed only to test them; the parsed numbers are discarded. For
                // example, "1.5,-2.25" yields no error.
                if (Double.TryParse(strs[0], out dmmm) && Double.TryParse(strs[1], out dmmm))
                    return null;
            }

            // One part, three parts, or an unparsable part all end here.
            return new AttributeFormat("SHIPAM", str) { SpecialXmlMessage = ("The format of value \"" + str + "\" is invalid for attribute SHIPAM. Expected format: sxx.xxx, syy.yyy.") };

        }
    }
}
