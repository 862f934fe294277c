using S57Lib.Errors;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 548:
/// </summary>
public class SellCovered : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 548
    /// If the combined coverage of M_COVR meta objects is Not equal to the cell extents.
    /// </summary>
    public override string No => "548";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 548
    /// If the combined coverage of M_COVR meta objects is Not equal to the cell extents.
    /// </summary>
    public override string Descripton => "If the combined coverage of M_COVR meta objects is Not equal to the cell extents.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 548
    /// Cell not entirely covered by M_COVR objects.
    /// </summary>
    public override string Message => "Cell not entirely covered by M_COVR objects.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 548
    /// </summary>
    public override string XmlMessage => string.Empty;

    /// <summary>
    /// S-58, Ed. 6.1.0, check 548
    /// </summary>
    public override string XmlReference => string.Empty;

    /// <summary>
    /// S-58, Ed. 6.1.0, check 548
    /// Edit M_COVR coverage to match cell extents.
    /// </summary>
    public override string Solution => "Edit M_COVR coverage to match cell extents.";

    /// <summary>
    /// Check 548 Cat C
    /// </summary>
    public override Cat Cat => Cat.C;

    /// <summary>
    /// Check 548 belong Skin Category
    /// </summary>
    public override Category Category => Category.Skin;

    /// <summary>
    /// Gen_2.1/Gen_2.2/Gen_002_2.2_58.0.0_RoRo.000.txt
    /// </summary>
    public override string ObjectsText => string.Empty;
}
