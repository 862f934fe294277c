using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 1599
/// </summary>
public class RapidsWatfalNotCoveredByRivers : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 1599a
    /// For each RAPIDS or WATFAL feature object which is not COVERED_BY a RIVERS feature object.
    /// </summary>
    public override string No => "1599a";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1599a
    /// For each RAPIDS or WATFAL feature object which is not COVERED_BY a RIVERS feature object.
    /// </summary>
    public override string Descripton => "For each RAPIDS or WATFAL feature object which is not COVERED_BY a RIVERS feature object.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1599
    /// </summary>
    public override string Message => "RAPIDS or WATFAL object not within or touching a RIVERS object.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1599
    /// </summary>
    public override string XmlMessage => $"{FRID.ClassName()} is not covered by a RIVERS.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1599
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1599a\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.7.1 and 4.7.7.2";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1599
    /// Ensure RAPIDS object or WATFAL object is within or touching a RIVERS object.
    /// </summary>
    public override string Solution => "Ensure RAPIDS object or WATFAL object is within or touching a RIVERS object.";

    /// <summary>
    /// Check 1599 Cat W
    /// </summary>
    public override Cat Cat => Cat.W;

    /// <summary>
    /// Check 1599 belong Topology Category
    /// </summary>
    public override Category Category => Category.Topology;

    /// <summary>
    /// Feature_and_Geometry_Entries Group
    /// </summary>
    public override Group Group => Group.Feature_and_Geometry_Entries;
}
