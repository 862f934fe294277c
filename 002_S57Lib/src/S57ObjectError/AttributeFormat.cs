/*
 * Describes check 26b, an error for attribute values outside their permitted range. The caller
 * supplies the whole XML message through SpecialXmlMessage, while Name and Value record the
 * attribute and its text.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError;

/// <summary>
/// The attribute value format error with a settable XML message.
/// </summary>
public class AttributeFormat : Error
{
    public readonly string Name;
    public readonly string Value;

    public AttributeFormat(string name, string value)
    {
        Name = name;
        Value = value;
    }

    /// <summary>
    /// The parameterless constructor leaves Name and Value null.
    /// </summary>
    public AttributeFormat() { }

    public string? SpecialXmlMessage { get; set; }

    public override string No => "26b";

    public override string Descripton =>
        "For each subfield value which is not within the legal range for attribute values (for attribute values of type \"float\", the resolution given in the format statement by the integer part (e.g. XX.X) must not be checked).";

    public override string Message => "Subfield value outside of the permitted range for an attribute value.";

    public override string XmlReference => "S-58, Ed. 6.1.0, check 26b\nS-57 Appendix A, ch. 2";

    public override string Solution => "Amend subfield value to permitted attribute value.";

    public override Cat Cat => Cat.E;

    public override Category Category => Category.Attribute;

    public override string ObjectsText => string.Empty;

    /// <summary>
    /// Returns the settable text unchanged. The null-forgiving operator only silences the compiler
    /// warning, so an unset message is returned as null.
    /// </summary>
    public override string XmlMessage => SpecialXmlMessage!;
}
