using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 540
/// </summary>
public class MissingSubfield : Error
{
    /// <summary>
    /// S58GeneralInformation.pdf, § 8.3
    /// 540a2 and 540a3 of S-58, Ed. 6.1.0, are no longer used in S-S58, Ed. 7.0.0 and higher.
    /// 540a is used instead.
    /// </summary>
    public override string No => "540a";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 540a
    /// If mandatory records, fields and subfields are not Present OR are Null where the “Null” value is not allowed.
    /// </summary>
    public override string Descripton => "If mandatory records, fields and subfields are not Present OR are Null where the “Null” value is not allowed.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 540a
    /// </summary>
    public override string Message => "Mandatory records, fields or subfields are not used.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 540a
    /// </summary>
    public override string XmlMessage => $"RCNM: {(int)RCNM}, RCID: {RCID}. Subfield {Field}/{Subfield} is missing.";

    
    /// <summary>
    /// S-58, Ed. 6.1.0, check 540a
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 540a\nS-57 ENC Product Specification, Ed. 2.0, § 6.1.4, 6.3 and 6.4";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 540a
    /// </summary>
    public override string Solution => "Add mandatory records/values.";

    /// <summary>
    /// Check 540a  Cat C
    /// </summary>
    public override Cat Cat => Cat.C;

    /// <summary>
    /// Check 540a  belong DataModel Category
    /// </summary>
    public override Category Category => Category.DataModel;

    /// <summary>
    /// Dataset_Entries Group
    /// </summary>
    public override Group Group => Group.Dataset_Entries;

    /// <summary>
    /// Field
    /// </summary>
    public string Field { get; set; }

    /// <summary>
    /// Subfield
    /// </summary>
    public string Subfield { get; set; }

    /// <summary>
    /// Record name of the offending record; XmlMessage prints it as its integer value, not its enum
    /// name. NullSubfieldValue inherits this property and formats it the same way.
    /// </summary>
    public RCNM RCNM { get; set; }

    /// <summary>
    /// Record identifier printed next to RCNM, so the pair locates the record that lacks the
    /// subfield.
    /// </summary>
    public uint RCID { get; set; }
}
