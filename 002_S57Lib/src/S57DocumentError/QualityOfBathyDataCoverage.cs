using S57Lib.Errors;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 549:
/// </summary>
public class QualityOfBathyDataCoverage : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 549
    /// For each DEPARE or DRGARE feature object which is not COVERED_BY the combined coverage of M_QUAL meta objects.
    /// </summary>
    public override string No => "549";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 549
    /// For each DEPARE or DRGARE feature object which is not COVERED_BY the combined coverage of M_QUAL meta objects.
    /// </summary>
    public override string Descripton => "For each DEPARE or DRGARE feature object which is not COVERED_BY the combined coverage of M_QUAL meta objects.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 549
    /// </summary>
    public override string Message => "DEPARE or DRGARE objects not covered by an M_QUAL object.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 549
    /// </summary>
    public override string XmlMessage => "Bathymetric area is not fully covered by an M_QUAL";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 549
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, checks 505 and 549\nS-57 ENC Product Specification, Ed. 2.0, § 3.4";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 549
    /// Ensure full coverage of M_QUAL objects over DEPARE or DRGARE objects.
    /// </summary>
    public override string Solution => "Ensure full coverage of M_QUAL objects over DEPARE or DRGARE objects.";

    /// <summary>
    /// Check 549 Cat E
    /// </summary>
    public override Cat Cat => Cat.E;

    /// <summary>
    /// Check 549 belong Topology Category
    /// </summary>
    public override Category Category => Category.Topology;

    /// <summary>
    /// Feature_and_Geometry_Entries Group
    /// </summary>
    public override Group Group => Group.Feature_and_Geometry_Entries;
}
