using S57Lib.Errors;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 576:
/// </summary>
public class QualityOfBathyDataOverlap : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 576
    /// For each M_QUAL meta object which OVERLAPS or is WITHIN another M_QUAL meta object.
    /// </summary>
    public override string No => "576";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 576
    /// For each M_QUAL meta object which OVERLAPS or is WITHIN another M_QUAL meta object.
    /// </summary>
    public override string Descripton => "For each M_QUAL meta object which OVERLAPS or is WITHIN another M_QUAL meta object.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 576
    /// </summary>
    public override string Message => "M_QUAL objects overlap.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 576
    /// </summary>
    public override string XmlMessage => "M_QUAL features overlap.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 576
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 576\nS-57 ENC Product Specification, Ed. 2.0, § 3.4\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.3.1";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 576
    /// Amend objects to remove overlap.
    /// </summary>
    public override string Solution => "Amend objects to remove overlap.";

    /// <summary>
    /// Check 576 Cat E
    /// </summary>
    public override Cat Cat => Cat.E;

    /// <summary>
    /// Check 576 belong Topology Category
    /// </summary>
    public override Category Category => Category.Topology;

    /// <summary>
    /// Feature_and_Geometry_Entries Group
    /// </summary>
    public override Group Group => Group.Feature_and_Geometry_Entries;
}
