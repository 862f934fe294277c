using S57Lib.Errors;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 1:
/// </summary>
internal class SegmentsOverlap : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 1
    /// For each edge which is COINCIDENT with another edge.
    /// </summary>
    public override string No => "1";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1
    /// For each edge which is COINCIDENT with another edge.
    /// </summary>
    public override string Descripton => "For each edge which is COINCIDENT with another edge.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1
    /// Partially duplicated edges.
    /// </summary>
    public override string Message => "Partially duplicated edges.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1
    /// </summary>
    public override string XmlMessage => "Edge segments partially overlap.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1\nS-57, Ed. 3.1, Part 2 § 2.2.1.2";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1
    /// Remove duplication, add nodes and edit edges as required.
    /// </summary>
    public override string Solution => "Remove duplication, add nodes and edit edges as required.";

    /// <summary>
    /// Check 1 Cat E
    /// </summary>
    public override Cat Cat => Cat.E;

    /// <summary>
    /// Check 1 belong Topology Category
    /// </summary>
    public override Category Category => Category.Topology;

    /// <summary>
    /// Feature_and_Geometry_Entries Group
    /// </summary>
    public override Group Group => Group.Feature_and_Geometry_Entries;

    /// <summary>
    /// Gen_2.2/Gen_2.2/Gen_008.0.1.000
    /// </summary>
    public override int MaxVldNum => 200;
}
