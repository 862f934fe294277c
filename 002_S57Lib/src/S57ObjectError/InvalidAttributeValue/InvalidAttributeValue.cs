
/*
 * Groups the report texts for several S-58 attribute-value checks. One abstract base fixes the
 * shared check list, reference, category and MaxVldNum, and ten subclasses each add one check
 * number through PdfNo plus their own description, message and fix. Each subclass carries the
 * offending code in a settable Value, which the caller assigns before reading XmlMessage.
 * XmlMessage then looks the code up in a code-to-text table to add its meaning in parentheses.
 * Most subclasses hold their own table; the last two instead name the attribute through Attr and
 * either look up shared text or print the bare number.
 */
namespace S57Lib.S57ObjectError.InvalidAttributeValue
{
    /// <summary>
    /// Check 1557, 1558, 1560, 1561, 1654, 1703, 1706, 1707 and 2000
    /// </summary>
    public abstract class InvalidAttributeValue : Errors.Error
    {
        /// <summary>
        /// The subclasses declare no constructors, so their implicit parameterless constructors
        /// call this one and every instance in the family gets the same SpecialTitle.
        /// </summary>
        public InvalidAttributeValue() : base()
        {
            SpecialTitle = "InvalidAttributeValue";
        }
        /// <summary>
        /// No and XmlReference are sealed, so subclasses cannot change them; both list every member
        /// check at once, and each subclass tells itself apart only through PdfNo.
        /// </summary>
        public sealed override string No { get { return "1557, 1558, 1560, 1561, 1654, 1703, 1706, 1707 and 2000"; } }
        public sealed override string XmlReference { get { return "S-58, Ed. 6.1.0, checks 1557, 1558, 1560, 1561, 1654, 1703, 1706, 1707 and 2000"; } }
        public override Errors.Cat Cat { get { return Errors.Cat.E; } }
        public override Errors.Category Category { get { return Errors.Category.Attribute; } }
        /// <summary>
        /// No subclass overrides MaxVldNum, so all of them return 200.
        /// </summary>
        public override int MaxVldNum { get { return 200; } }
    }
    /// <summary>
    /// Check 1557: T_MTOD on T_HMON; Value holds the T_MTOD code found on the object.
    /// </summary>
    public class InvalidAttributeValue1 : InvalidAttributeValue
    {
        public override string PdfNo { get { return "1557"; } }
        public override string Descripton { get { return "For each T_HMON feature object where T_MTOD is Not equal to 1 (simplified harmonic method of tidal prediction) OR 2 (full harmonic method of tidal prediction)."; } }
        public override string Message { get { return "Invalid value of T_MTOD for T_HMON object."; } }
        /// <summary>
        /// Trace: Value 3 gives "Value 3 (height and time difference non-harmonic method) for
        /// attribute T_MTOD is not allowed for feature class T_HMON."; a code missing from the
        /// table, such as 9, yields "Value 9 () ...".
        /// </summary>
        public override string XmlMessage { get { return "Value " + Value + " " + "(" + (ValuesAttr.ContainsKey(Value) ? ValuesAttr[Value] : string.Empty) + ") for attribute T_MTOD is not allowed for feature class T_HMON."; } }
        public override string Solution { get { return "Set value of T_MTOD to 1 (simplified harmonic method of tidal prediction) or 2 (full harmonic method of tidal prediction)."; } }
        /// <summary>
        /// Value stays 0 until the caller assigns it, and 0 is not a key in the table, so an unset
        /// value prints as "Value 0 ()".
        /// </summary>
        public int Value { get; set; }
        /// <summary>
        /// The getter builds a new dictionary on every read, so changes made to a returned
        /// dictionary are not kept for the next read.
        /// </summary>
        public static Dictionary<int, string> ValuesAttr { get { return new Dictionary<int, string>() { { 1, "simplified harmonic method of tidal prediction" },  { 2, "full harmonic method of tidal prediction" },  { 3, "height and time difference non-harmonic method" } }; } }
    }
    /// <summary>
    /// Check 1558: T_NHMN accepts only T_MTOD 3, but the table lists codes 1 to 3, so the reported
    /// codes 1 and 2 still get their text.
    /// </summary>
    public class InvalidAttributeValue2 : InvalidAttributeValue
    {
        public override string PdfNo { get { return "1558"; } }
        public override string Descripton { get { return "For each T_NHMN feature object where T_MTOD is Not equal to 3 (time and height difference non- harmonic method)."; } }
        public override string Message { get { return "Invalid value of T_MTOD for T_NHMN object."; } }
        public override string XmlMessage { get { return "Value " + Value + " " + "(" + (ValuesAttr.ContainsKey(Value) ? ValuesAttr[Value] : string.Empty) + ") for attribute T_MTOD is not allowed for feature class T_NHMN."; } }
        public override string Solution { get { return "Set value of T_MTOD to 3 (time and height difference non- harmonic method)."; } }
        public int Value { get; set; }
        public static Dictionary<int, string> ValuesAttr { get { return new Dictionary<int, string>() { { 1, "simplified harmonic method of tidal prediction" },  { 2, "full harmonic method of tidal prediction" },  { 3, "time and height difference non-harmonic method" } }; } }
    }
    /// <summary>
    /// Check 1560: the same T_MTOD rule as check 1557, applied to TS_PRH.
    /// </summary>
    public class InvalidAttributeValue3 : InvalidAttributeValue
    {
        public override string PdfNo { get { return "1560"; } }
        public override string Descripton { get { return "For each TS_PRH feature object where T_MTOD is Not equal to 1 (simplified harmonic method of tidal prediction) OR 2 (full harmonic method of tidal prediction)."; } }
        public override string Message { get { return "Invalid value of T_MTOD for TS_PRH object."; } }
        public override string XmlMessage { get { return "Value " + Value + " " + "(" + (ValuesAttr.ContainsKey(Value) ? ValuesAttr[Value] : string.Empty) + ") for attribute T_MTOD is not allowed for feature class TS_PRH."; } }
        public override string Solution { get { return "Set value of T_MTOD to 1 (simplified harmonic method of tidal prediction) or 2 (full harmonic method of tidal prediction)."; } }
        public int Value { get; set; }
        public static Dictionary<int, string> ValuesAttr { get { return new Dictionary<int, string>() { { 1, "simplified harmonic method of tidal prediction" },  { 2, "full harmonic method of tidal prediction" },  { 3, "height and time difference non-harmonic method" } }; } }
    }
    /// <summary>
    /// Check 1561: the same T_MTOD rule as check 1558, applied to TS_PNH.
    /// </summary>
    public class InvalidAttributeValue4 : InvalidAttributeValue
    {
        public override string PdfNo { get { return "1561"; } }
        public override string Descripton { get { return "For each TS_PNH feature object where T_MTOD is Not equal to 3 (time and height difference non- harmonic method)."; } }
        public override string Message { get { return "Invalid value of T_MTOD for TS_PNH object."; } }
        public override string XmlMessage { get { return "Value " + Value + " " + "(" + (ValuesAttr.ContainsKey(Value) ? ValuesAttr[Value] : string.Empty) + ") for attribute T_MTOD is not allowed for feature class TS_PNH."; } }
        public override string Solution { get { return "Set value of T_MTOD to 3 (time and height difference non- harmonic method)."; } }
        public int Value { get; set; }
        public static Dictionary<int, string> ValuesAttr { get { return new Dictionary<int, string>() { { 1, "simplified harmonic method of tidal prediction" },  { 2, "full harmonic method of tidal prediction" },  { 3, "height and time difference non-harmonic method" } }; } }
    }
    /// <summary>
    /// Check 1654: TECSOU on SWPARE. Only codes other than 6, 8 and 13 are reported.
    /// </summary>
    public class InvalidAttributeValue5 : InvalidAttributeValue
    {
        public override string PdfNo { get { return "1654"; } }
        public override string Descripton { get { return "For each SWPARE feature object where TECSOU is Known AND is Not equal to 6 (swept by wire-drag) OR 8 (swept by vertical acoustic system) OR 13 (swept by side-scan sonar)."; } }
        public override string Message { get { return "Prohibited value of TECSOU for a SWPARE object"; } }
        /// <summary>
        /// Example: Value 1 gives "Value 1 (found by echo-sounder) for attribute TECSOU is not
        /// allowed for feature class SWPARE."
        /// </summary>
        public override string XmlMessage { get { return "Value " + Value + " " + "(" + (ValuesAttr.ContainsKey(Value) ? ValuesAttr[Value] : string.Empty) + ") for attribute TECSOU is not allowed for feature class SWPARE."; } }
        public override string Solution { get { return "Set value of TECSOU to 6 (swept by wire- drag), 8 (swept by vertical acoustic system) or 13 (swept by side-scan sonar) for the SWPARE object."; } }
        public int Value { get; set; }
        /// <summary>
        /// The table covers all codes from 1 to 14, the allowed ones included, so any code in that
        /// range is named.
        /// </summary>
        public static Dictionary<int, string> ValuesAttr { get { return new Dictionary<int, string>() { { 1, "found by echo-sounder" }, { 2, "found by side scan sonar" }, { 3, "found by multi-beam" }, { 4, "found by diver" }, { 5, "found by lead-line" }, { 6, "swept by wire-drag" }, { 7, "found by laser" }, { 8, "swept by vertical acoustic system" }, { 9, "found by electromagnetic sensor" }, { 10, "photogrammetry" }, { 11, "satelite imagery" }, { 12, "found by levelling" }, { 13, "swept by side-scan sonar" }, { 14, "computer generated" } }; } }
    }
    /// <summary>
    /// Check 1703: unlike the checks above, the reported condition is a forbidden value, CATCBL 3,
    /// rather than a value outside an allowed set.
    /// </summary>
    public class InvalidAttributeValue6 : InvalidAttributeValue
    {
        public override string PdfNo { get { return "1703"; } }
        public override string Descripton { get { return "For each CBLSUB feature object where CATCBL is Equal to 3 (transmission line)."; } }
        public override string Message { get { return "CBLSUB has an inappropriate value of CATCBL."; } }
        /// <summary>
        /// Example: Value 3 gives "Value 3 (transmission line) for attribute CATCBL is not allowed
        /// for feature class CBLSUB."
        /// </summary>
        public override string XmlMessage { get { return "Value " + Value + " " + "(" + (ValuesAttr.ContainsKey(Value) ? ValuesAttr[Value] : string.Empty) + ") for attribute CATCBL is not allowed for feature class CBLSUB."; } }
        public override string Solution { get { return "Remove prohibited value of CATCBL for CBLSUB object."; } }
        public int Value { get; set; }
        public static Dictionary<int, string> ValuesAttr { get { return new Dictionary<int, string>() { { 1, "power line" }, { 2, "telephone/telegraph" }, { 3, "transmission line" }, { 4, "telephone" }, { 5, "telegraph" }, { 6, "mooring cable/chain" } }; } }
    }
    /// <summary>
    /// Check 1706 covers four feature classes, so the class name in XmlMessage is not fixed text.
    /// </summary>
    public class InvalidAttributeValue7 : InvalidAttributeValue
    {
        public override string PdfNo { get { return "1706"; } }
        public override string Descripton { get { return "For each CBLOHD, CBLSUB, PIPSOL or PIPOHD feature object where CONDTN is Known AND is Not equal to 1 (under construction) OR 5 (planned construction)."; } }
        public override string Message { get { return "CBLOHD, CBLSUB, PIPSOL or PIPOHD object where CONDTN does not equal 1 (under construction) or 5 (planned construction)."; } }
        /// <summary>
        /// The class name comes from S57Object.ClassName(); for example, Value 2 starts "Value 2
        /// (ruined) for attribute CONDTN is not allowed for feature class " followed by that name.
        /// </summary>
        public override string XmlMessage { get { return "Value " + Value + " " + "(" + (ValuesAttr.ContainsKey(Value) ? ValuesAttr[Value] : string.Empty) + ") for attribute CONDTN is not allowed for feature class " + S57Object.ClassName() + "."; } }
        public override string Solution { get { return "Remove CONDTN or amend value of CONDTN accordingly for CBLOHD, CBLSUB, PIPSOL or PIPOHD object."; } }
        public int Value { get; set; }
        public string S57ObjectName { get; set; }
        public static Dictionary<int, string> ValuesAttr { get { return new Dictionary<int, string>() { { 1, "under construction" }, { 2, "ruined" }, { 3, "under reclamation" }, { 4, "wingless" }, { 5, "planned construction" } }; } }
    }
    /// <summary>
    /// Check 1707: CATCBL 3 or 6 on CBLARE; both codes are keys in the table below.
    /// </summary>
    public class InvalidAttributeValue8 : InvalidAttributeValue
    {
        public override string PdfNo { get { return "1707"; } }
        public override string Descripton { get { return "For each CBLARE feature object where CATCBL is Equal to 3 (transmission line) OR 6 (mooring cable/chain)."; } }
        public override string Message { get { return "CBLARE has an inappropriate value of CATCBL."; } }
        /// <summary>
        /// Example: Value 6 gives "Value 6 (mooring cable/chain) for attribute CATCBL is not
        /// allowed for feature class CBLARE."
        /// </summary>
        public override string XmlMessage { get { return "Value " + Value + " " + "(" + (ValuesAttr.ContainsKey(Value) ? ValuesAttr[Value] : string.Empty) + ") for attribute CATCBL is not allowed for feature class CBLARE."; } }
        public override string Solution { get { return "Remove prohibited value of CATCBL for CBLARE object."; } }
        public int Value { get; set; }
        public static Dictionary<int, string> ValuesAttr { get { return new Dictionary<int, string>() { { 1, "power line" }, { 2, "telephone/telegraph" }, { 3, "transmission line" }, { 4, "telephone" }, { 5, "telegraph" }, { 6, "mooring cable/chain" } }; } }
    }
    /// <summary>
    /// Check 2000a is generic. It has no table of its own: Attr names the attribute and ValueText
    /// fetches the meaning from the shared
    /// S57AttributeDescription.AttrValueText.DictionaryAttrValueText.
    /// </summary>
    public class InvalidAttributeValue9 : InvalidAttributeValue
    {
        public override string PdfNo { get { return "2000a"; } }
        public override string Descripton { get { return "For each feature object where an attribute of type \"L\" (list) or type \"E\" (enumerated) is Present AND contains a value that is not listed in the table below for the given feature object class. - x-y-z:  Allowable values (alone or in a list); *:  All the pre-defined attribute values as listed in S-57 Edition 3.1 – Appendix A, Chapter 2 are allowed; #:  The attribute is mandatory, and an Unknown value is allowed; (#):  The attribute is mandatory, but an Unknown value is prohibited (no logical sense)."; } }
        public override string Message { get { return "Attribute value which is not permitted on an object."; } }
        /// <summary>
        /// Attr enters the string through its ToString, and the class name again comes from
        /// S57Object.ClassName().
        /// </summary>
        public override string XmlMessage { get { return "Value " + ValueText + " " + "for attribute " + Attr + " is not allowed for feature class " + S57Object.ClassName() + "."; } }
        public override string Solution { get { return "Remove disallowed attribute value."; } }
        public S57Attribute.Attr Attr { get; set; }
        public int Value { get; set; }
        public string ValueText
        {
            get
            {
                // The lookup key pairs Attr with Value, so the same number can map to a different
                // text under a different attribute.
                var aValue = new S57AttributeDescription.AttrValue(Attr, Value);
				// When the pair is found, the result is the number followed by its text in
				// parentheses, as in "6 (text)"; otherwise it is "6 ()", the same fallback the
				// table-based subclasses use.
				return S57AttributeDescription.AttrValueText.DictionaryAttrValueText.ContainsKey(aValue) ? $"{Value} ({S57AttributeDescription.AttrValueText.DictionaryAttrValueText[aValue]})" : $"{Value} ()";
            }
        }
    }
    /// <summary>
    /// Check 2000b takes the same Attr and Value as 2000a but does no lookup.
    /// </summary>
    public class InvalidAttributeValue10 : InvalidAttributeValue
    {
        public override string PdfNo { get { return "2000b"; } }
        public override string Descripton { get { return "For each feature object where an attribute of type \"L\" (list) or type \"E\" (enumerated) is Present AND contains a value that is not listed in the table below for the given feature object class. - x-y-z:  Allowable values (alone or in a list); *:  All the pre-defined attribute values as listed in S-57 Edition 3.1 – Appendix A, Chapter 2 are allowed; #:  The attribute is mandatory, and an Unknown value is allowed; (#):  The attribute is mandatory, but an Unknown value is prohibited (no logical sense)."; } }
        public override string Message { get { return "Attribute value which is not permitted on an object."; } }
        /// <summary>
        /// Prints the bare number with no parenthesised text, for example "Value 6 for attribute "
        /// followed by Attr, then the class name.
        /// </summary>
        public override string XmlMessage { get { return "Value " + Value + " " + "for attribute " + Attr + " is not allowed for feature class " + S57Object.ClassName() + "."; } }
        public override string Solution { get { return "Remove disallowed attribute value."; } }
        public S57Attribute.Attr Attr { get; set; }
        public int Value { get; set; }
    }
}
