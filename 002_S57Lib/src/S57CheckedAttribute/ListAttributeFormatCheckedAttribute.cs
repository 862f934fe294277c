/*
 * Reports a known NATSUR value that holds anything other than digits, commas and slashes.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;
using System.Text.RegularExpressions;

namespace S57Lib.S57CheckedAttribute
{
    public class ListAttributeFormatCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.Attributes.HasKnown(Attr.NATSUR) && 
                !new Regex("^[0-9,/]+$").IsMatch(s57Object.Attributes[Attr.NATSUR]))
            {
                return new ListAttributeFormat()
                {
                    S57Object = s57Object,
                    Value = s57Object.Attributes[Attr.NATSUR]
                };
            }
            return null;
        }
    }
}
