/*
 * Checks the text format of a fixed set of attributes on one object and returns one
 * AttributeFormat error for each value that fails. Empty values are skipped, and attributes not
 * named in the switch always pass. Most checks are anchored regular expressions run through
 * IsValid. T_HWLW is checked by IsValidFormatDate, NATION by Nation.IsNation, and the scale
 * attributes by parsing them as an unsigned integer. Each error message repeats the bad value and
 * the expected format.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using System.Text.RegularExpressions;

namespace S57Lib.S57CheckedAttribute
{
    public class AttributeFormatCheckedAttribute : S57ObjectCheckedListAttribute
    {
        internal override List<Error> Check(S57Object s57Object)
        {
            // The list is never null and is empty when every attribute passes.
            List<Error> errors = new List<Error>();
            foreach (var attribute in s57Object.Attributes)
            {
                // An empty value is not checked at all, so a blank attribute is never reported
                // here.
                if (attribute.Value == string.Empty)
                {
                    continue;
                }
                switch (attribute.Key)
                {
                    // xx.x
                    case Attr.BURDEP:
                    case Attr.CURVEL:
                    case Attr.HORACC:
                    case Attr.HORWID:
                    case Attr.ICEFAC:
                    case Attr.SOUACC:
                    case Attr.VALLMA:
                    case Attr.VALMXR:
                    case Attr.VALNMR:
                    case Attr.VERACC:
                    case Attr.VERCLR:
                    case Attr.VERCCL:
                    case Attr.VERCOP:
                    case Attr.VERCSA:
                        // This means one or more digits, optionally followed by exactly one
                        // decimal digit. "12" and "12.5" pass; "12.50", ".5" and "-1" fail. The
                        // leading digits are not counted, so "1234.5" also passes.
                        if (!IsValid(attribute.Value, @"^\d+(\.\d)?$"))
                        {
                            errors.Add(new AttributeFormat() { S57Object = s57Object, SpecialXmlMessage = $"The format of value \"{attribute.Value}\" is invalid for attribute {attribute.Key}. Expected format: xx.x." });
                        }
                        break;
                    // xxx.xx
                    case Attr.ORIENT:
                    case Attr.SECTR1:
                    case Attr.SECTR2:
                        // One or two decimal digits are allowed here. "270.25" and "45.5" pass,
                        // and "45.255" fails.
                        if (!IsValid(attribute.Value, @"^\d+(\.\d{1,2})?$"))
                        {
                            errors.Add(new AttributeFormat() { S57Object = s57Object, SpecialXmlMessage = $"The format of value \"{attribute.Value}\" is invalid for attribute {attribute.Key}. Expected format: xxx.xx." });
                        }
                        break;
                    // sxxxxx.x s:sign
                    case Attr.DRVAL1:
                    case Attr.DRVAL2:
                        // Only a leading minus is accepted as a sign. "-3.5" passes and "+3.5"
                        // fails.
                        if (!IsValid(attribute.Value, @"^-?\d+(\.\d)?$"))
                        {
                            errors.Add(new AttributeFormat() { S57Object = s57Object, SpecialXmlMessage = $"The format of value \"{attribute.Value}\" is invalid for attribute {attribute.Key}. Expected format: sxxxxx.x." });
                        }
                        break;
                    // CCYYMMDDThhmm,xx.x,CCYYMMDDThhmm,xx.x ...
                    case Attr.T_HWLW:
                        if (!IsValidFormatDate(attribute.Value))
                        {
                            errors.Add(new AttributeFormat() { S57Object = s57Object, SpecialXmlMessage = $"The format of value \"{attribute.Value}\" is invalid for attribute {attribute.Key}. Expected format: CCYYMMDDThhmm,xx.x,CCYYMMDDThhmm,xx.x." });
                        }
                        break;
                    case Attr.NATION:
                        if (!Nation.IsNation(attribute.Value))
                        {
                            errors.Add(new AttributeFormat() { S57Object = s57Object, SpecialXmlMessage = $"The format of value \"{attribute.Value}\" is invalid for attribute {attribute.Key}. Expected format: c2 - 2 character ISO 3166 code." });
                        }
                        break;
                    case Attr.CSCALE:
                    case Attr.SCAMIN:
                    case Attr.SCVAL1:
                    case Attr.SCVAL2:
                        uint val;
                        // Decimals such as "1.5", negative numbers and anything above 4294967295
                        // all fail to parse.
                        if (!uint.TryParse(attribute.Value, out val))
                        {
                            errors.Add(new AttributeFormat() { S57Object = s57Object, SpecialXmlMessage = $"The format of value \"{attribute.Value}\" is invalid for attribute {attribute.Key}. Expected format: unsigned integer." });
                        }
                        break;
                    // xxx.x
                    case Attr.ELEVAT:
                    case Attr.ESTRNG:
                    case Attr.HORCLR:
                    case Attr.HORLEN:
                    case Attr.LIFCAP:
                    case Attr.RADIUS:
                    case Attr.VERLEN:
                        // This is the same pattern as the xx.x group; only the format named in the
                        // message differs.
                        if (!IsValid(attribute.Value, @"^\d+(\.\d)?$"))
                        {
                            errors.Add(new AttributeFormat() { S57Object = s57Object, SpecialXmlMessage = $"The format of value \"{attribute.Value}\" is invalid for attribute {attribute.Key}. Expected format: xxx.x." });
                        }
                        break;
                    // xxxx.x
                    case Attr.POSACC:
                        // This uses the same pattern again, with its own message.
                        if (!IsValid(attribute.Value, @"^\d+(\.\d)?$"))
                        {
                            errors.Add(new AttributeFormat() { S57Object = s57Object, SpecialXmlMessage = $"The format of value \"{attribute.Value}\" is invalid for attribute {attribute.Key}. Expected format: xxxx.x." });
                        }
                        break;
                    case Attr.COMCHA:
                        // One or more bracketed entries, separated by semicolons with no spaces.
                        // Each entry is two digits followed by up to two capital letters.
                        // "[16];[06AB]" passes; "[6]", "[16]; [06]" and "[16];" fail.
                        if (!IsValid(attribute.Value, @"^\[\d\d[A-Z]{0,2}\](;\[\d\d[A-Z]{0,2}\])*$"))
                        {
                            errors.Add(new AttributeFormat() { S57Object = s57Object, SpecialXmlMessage = $"The format of value \"{attribute.Value}\" is invalid for attribute {attribute.Key}. Expected format: [XXCC];[XXCC];...." });
                        }
                        break;
                    default:
                        break;
                }
            }
            return errors;
        }

        /// <summary>
        /// A new Regex is built on each call. Every caller anchors its pattern with ^ and $, so the
        /// whole string has to match.
        /// </summary>
        public bool IsValid(string str, string pattern)
        {
            var regex = new Regex(pattern);
            return regex.IsMatch(str);
        }

        /// <summary>
        /// The value must split on commas into an even number of parts that alternate between a
        /// timestamp and a number. A single part with no comma fails the even-count test straight
        /// away.
        /// </summary>
        public bool IsValidFormatDate(string str)
        {
            var strs = str.Split(',');
            if(strs.Length % 2 != 0)
            {
                return false;
            }
            for (int i = 0; i < strs.Length; i++)
            {
                // CCYYMMDDThhmm
                if (i % 2 == 0)
                {
                    DateTime parsedDate;
                    // "T" is not a format specifier, so it must appear literally. Fixing en-US
                    // keeps the parse independent of the machine's culture settings.
                    if (!DateTime.TryParseExact(strs[i], "yyyyMMddTHHmm", new System.Globalization.CultureInfo("en-US"), System.Globalization.DateTimeStyles.None, out parsedDate))
                    {
                        return false;
                    }
                }
                // xx.x
                else
                {
                    // Only one or two whole digits are allowed here: "12.5" passes and "123"
                    // fails.
                    if (!IsValid(strs[i], @"^\d{1,2}(\.\d)?$"))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Applies the COMCHA entry pattern to each part separated by semicolons, which has the
        /// same effect as the combined pattern used for COMCHA. An empty string splits into one
        /// empty part and fails.
        /// </summary>
        public bool IsValid2(string str)
        {
            var strs = str.Split(';');
            for (int i = 0; i < strs.Length; i++)
            {
                if (!IsValid(strs[i], @"^\[\d\d[A-Z]{0,2}\]$"))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
