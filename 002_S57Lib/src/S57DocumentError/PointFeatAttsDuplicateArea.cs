using S57Lib.Errors;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 1672:
/// </summary>
public class PointFeatAttsDuplicateArea : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 1672
    /// For each feature object of geometric primitive point which is COVERED_BY an
    /// area feature object of the same class AND has the same attribute values AND
    /// is not a LNDARE, OBSTRN or WRECKS feature object.
    /// </summary>
    public override string No => "1672";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1672
    /// For each feature object of geometric primitive point which is COVERED_BY an
    /// area feature object of the same class AND has the same attribute values AND
    /// is not a LNDARE, OBSTRN or WRECKS feature object.
    /// </summary>
    public override string Descripton => "For each feature object of geometric primitive point which is COVERED_BY an area feature object of the same class AND has the same attribute values AND is not a LNDARE, OBSTRN or WRECKS feature object.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1672
    /// </summary>
    public override string Message => "Point object within an area object of the same class with the same attribute values.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1672
    /// </summary>
    public override string XmlMessage => "Attributes equal those of the covering area feature";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1672
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1672";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1672
    /// Remove duplicate object or amend attributes accordingly.
    /// </summary>
    public override string Solution => "Remove duplicate object or amend attributes accordingly.";

    /// <summary>
    /// Check 1672 Cat E
    /// </summary>
    public override Cat Cat => Cat.E;

    /// <summary>
    /// Check 1672 belong Topology Category
    /// </summary>
    public override Category Category => Category.Topology;
}
