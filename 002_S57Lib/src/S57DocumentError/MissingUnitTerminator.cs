using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 520
/// </summary>
internal class MissingUnitTerminator : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 520f
    /// If the UT or FT is not encoded at the lexical level specified for that field.
    /// </summary>
    public override string No => "520f";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 520f
    /// If the UT or FT is not encoded at the lexical level specified for that field.
    /// </summary>
    public override string Descripton => "If the UT or FT is not encoded at the lexical level specified for that field.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 520f
    /// The UT or FT is not of the correct lexical level.
    /// </summary>
    public override string Message => "The UT or FT is not of the correct lexical level.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 520f
    /// </summary>
    public override string XmlMessage => $"RCNM: {(int)RCNM}, RCID: {RCID}. Subfield {Field}/{SubField} is missing a unit terminator.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 520f
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 520f\nS-57, Ed. 3.1, Part 3 Annex B § B.2";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 520f
    /// Amend UT and FT to the correct lexical level.
    /// </summary>
    public override string Solution => "Amend UT and FT to the correct lexical level.";

    /// <summary>
    /// Check 520f Cat E
    /// </summary>
    public override Cat Cat => Cat.E;

    /// <summary>
    /// Check 520f belong DataModel Category
    /// </summary>
    public override Category Category => Category.DataModel;

    /// <summary>
    /// Dataset_Entries Group
    /// </summary>
    public override Group Group => Group.Dataset_Entries;

    /// <summary>
    /// Printed as an integer in XmlMessage. The default value prints as 0 if the reporter never
    /// sets it.
    /// </summary>
    public RCNM RCNM { get; set; }

    /// <summary>
    /// Identifier of the record holding the unterminated subfield; together with RCNM it names that
    /// record in the report.
    /// </summary>
    public uint RCID { get; set; }

    /// <summary>
    /// Field and SubField are joined with a slash in XmlMessage; a null value leaves that side
    /// blank. This class spells it SubField, while MissingSubfield spells it Subfield.
    /// </summary>
    public string Field { get; set; }

    public string SubField { get; set; }
}
