using S57Lib.Errors;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 1502:
/// </summary>
public class ProhibitedGeometryAttribute : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 1502
    /// For each spatial object where the attribute HORDAT is Present.
    /// </summary>
    public override string No => "1502";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1502
    /// For each spatial object where the attribute HORDAT is Present.
    /// </summary>
    public override string Descripton => "For each spatial object where the attribute HORDAT is Present.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1502
    /// </summary>
    public override string Message => "HORDAT used in a spatial object.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1502
    /// </summary>
    public override string XmlMessage => "HORDAT is prohibited for a geometry object.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1502
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1502\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.1";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1502
    /// Remove HORDAT.
    /// </summary>
    public override string Solution => "Remove HORDAT.";

    /// <summary>
    /// Check 1502 Cat E
    /// </summary>
    public override Cat Cat => Cat.E;

    /// <summary>
    /// Check 1502 belong Attribute Category
    /// </summary>
    public override Category Category => Category.Attribute;
}
