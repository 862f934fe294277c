using S57Lib.Errors;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 20:
/// </summary>
public class Orphan : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 20b
    /// For each spatial record which is not referenced by a feature object.
    /// </summary>
    public override string No => "20b";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 20b
    /// For each spatial record which is not referenced by a feature object.
    /// </summary>
    public override string Descripton => "For each spatial record which is not referenced by a feature object.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 20b
    /// </summary>
    public override string Message => "Orphaned geometry.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 20b
    /// </summary>
    public override string XmlMessage => SpecialXmlMessage ?? DefaultXmlMessage;

    /// <summary>
    /// Gen_2.1/Gen_5.7.xml
    /// </summary>
    public string SpecialXmlMessage { get; set; }

    /// <summary>
    /// Gen_2.1/Gen_5.7.xml
    /// </summary>
    private string DefaultXmlMessage => "Node is not referenced by a feature or edge.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 20b
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 20b\nS-57, Ed. 3.1, Part 2 § 1";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 20b
    /// Remove orphaned geometry.
    /// </summary>
    public override string Solution => "Remove orphaned geometry.";

    /// <summary>
    /// Check 20b Cat C
    /// </summary>
    public override Cat Cat => Cat.C;

    /// <summary>
    /// Check 20b belong DataModel Category
    /// </summary>
    public override Category Category => Category.DataModel;

    /// <summary>
    /// Gen_2.2/Gen_2.2/Gen_002_2.2_58.0.0_RoRo.000
    /// </summary>
    public override int MaxVldNum => 200;
}
