using S57Lib.Errors;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 19:
/// </summary>
public class NotTruncatedDataLimit : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 19
    /// For each edge which is COINCIDENT with the data limit borders (that is limits of M_COVR with CATCOV is Equal to 1 (coverage available)) where USAG is Not equal to 3 (exterior boundary truncated by the data limit).
    /// </summary>
    public override string No => "19";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 19
    /// For each edge which is COINCIDENT with the data limit borders (that is limits of M_COVR with CATCOV is Equal to 1 (coverage available)) where USAG is Not equal to 3 (exterior boundary truncated by the data limit).
    /// </summary>
    public override string Descripton => "For each edge which is COINCIDENT with the data limit borders (that is limits of M_COVR with CATCOV is Equal to 1 (coverage available)) where USAG is Not equal to 3 (exterior boundary truncated by the data limit).";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 19
    /// Edge coincides with the data limit and USAG does not equal 3 (exterior boundary truncated by the data limit).
    /// </summary>
    public override string Message => "Edge coincides with the data limit and USAG does not equal 3 (exterior boundary truncated by the data limit).";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 19
    /// </summary>
    public override string XmlMessage => "Feature edge coinciding with data limit does not have USAG = 3 (exterior boundary truncated by the data limit).";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 19
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 19\nS-57, Ed. 3.1, Part 3 § 4.7.3.3";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 19
    /// Amend edge to USAG = 3 (exterior boundary truncated by the data limit) if the real world feature extends beyond the data limit of the cell.
    /// </summary>
    public override string Solution => "Amend edge to USAG = 3 (exterior boundary truncated by the data limit) if the real world feature extends beyond the data limit of the cell.";

    /// <summary>
    /// Check 19 Cat W
    /// </summary>
    public override Cat Cat => Cat.W;

    /// <summary>
    /// Check 19 belong Topology Category
    /// </summary>
    public override Category Category => Category.Topology;
}
