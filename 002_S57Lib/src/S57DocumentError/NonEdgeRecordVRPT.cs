using S57Lib.Errors;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 21:
/// </summary>
public class NonEdgeRecordVRPT : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 21
    /// For each VRPT field which is not pointed to by an edge vector record.
    /// </summary>
    public override string No => "21";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 21
    /// For each VRPT field which is not pointed to by an edge vector record.
    /// </summary>
    public override string Descripton => "For each VRPT field which is not pointed to by an edge vector record.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 21
    /// VRPT field not referenced by an edge vector record.
    /// </summary>
    public override string Message => "VRPT field not referenced by an edge vector record.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 21
    /// </summary>
    public override string XmlMessage => $"RCNM: {(int)VRID.RCNM}, RCID: {VRID.RCID}. VRPT field is not referenced by an edge record.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 21
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 21\nS-57, Ed. 3.1, Part 3 § 5.1.3";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 21
    /// Ensure VRPT field is referenced by an edge vector record or remove.
    /// </summary>
    public override string Solution => "Ensure VRPT field is referenced by an edge vector record or remove.";

    /// <summary>
    /// Check 21 Cat C
    /// </summary>
    public override Cat Cat => Cat.C;

    /// <summary>
    /// Check 21 belong DataModel Category
    /// </summary>
    public override Category Category => Category.DataModel;
}
