using S57Lib.Errors;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 536:
/// </summary>
public class RepeatingField : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 536
    /// If a field without a repetition factor repeats.
    /// </summary>
    public override string No => "536";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 536
    /// If a field without a repetition factor repeats.
    /// </summary>
    public override string Descripton => "If a field without a repetition factor repeats.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 536
    /// Field without a repetition factor repeats.
    /// </summary>
    public override string Message => "Field without a repetition factor repeats.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 536
    /// </summary>
    public override string XmlMessage => $"Record number: {Record}. ISO 8221 field {SubField} is repeated within a {Field} record.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 536
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 536\nS-57 ENC Product Specification, Ed. 2.0, § 6.1.3";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 536
    /// Remove repeating value.
    /// </summary>
    public override string Solution => "Remove repeating value.";

    /// <summary>
    /// Check 536 Cat C
    /// </summary>
    public override Cat Cat => Cat.C;

    /// <summary>
    /// Check 536 belong DataModel Category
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
    /// Sub Field
    /// </summary>
    public string SubField { get; set; }

    /// <summary>
    /// Record
    /// </summary>
    public int Record { get; set; }
}
