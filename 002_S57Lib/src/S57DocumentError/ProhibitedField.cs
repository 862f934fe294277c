using S57Lib.Errors;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 23:
/// </summary>
public class ProhibitedField : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 23
    /// For each coordinate which is not a SG2D or SG3D field.
    /// </summary>
    public override string No => "23";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 23
    /// For each coordinate which is not a SG2D or SG3D field.
    /// </summary>
    public override string Descripton => "For each coordinate which is not a SG2D or SG3D field.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 23
    /// Coordinate is not a SG2D or SG3D field.
    /// </summary>
    public override string Message => "Coordinate is not a SG2D or SG3D field.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 23
    /// </summary>
    public override string XmlMessage => $"Record number: {RecordNum}. ISO 8221 field ARCC is not allowed for a VRID record of a ENC Product Specification base dataset.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 23
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, checks 23 and 540b\nS-57, Ed. 3.1, Part 3 § 5.1.4\nS-57 ENC Product Specification, Ed. 2.0, § 6.3 and 6.4";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 23
    /// Amend coordinate to valid field.
    /// </summary>
    public override string Solution => "Amend coordinate to valid field.";

    /// <summary>
    /// Check 23 Cat C
    /// </summary>
    public override Cat Cat => Cat.C;

    /// <summary>
    /// Check 23 belong DataModel Category
    /// </summary>
    public override Category Category => Category.DataModel;

    /// <summary>
    /// Gen_2.2/Gen_2.2/Gen_002_2.2_58.0.0_RoRo.000
    /// </summary>
    public int RecordNum { get; set; }

    /// <summary>
    /// Dataset_Entries Group
    /// </summary>
    public override Group Group => Group.Dataset_Entries;
}
