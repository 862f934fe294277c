using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 1563:
/// </summary>
public class NonNavWaterLndareUnsare : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 1563
    /// For each RIVERS, CANALS, LAKARE, DOCARE or LOKBSN feature object which is not COVERED_BY a LNDARE or UNSARE feature object of geometric primitive area.
    /// </summary>
    public override string No => "1563";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1563
    /// For each RIVERS, CANALS, LAKARE, DOCARE or LOKBSN feature object which is not COVERED_BY a LNDARE or UNSARE feature object of geometric primitive area.
    /// </summary>
    public override string Descripton => "For each RIVERS, CANALS, LAKARE, DOCARE or LOKBSN feature object which is not COVERED_BY a LNDARE or UNSARE feature object of geometric primitive area.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1563
    /// </summary>
    public override string Message => "Non navigable water objects not covered by UNSARE or LNDARE object.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1563
    /// </summary>
    public override string XmlMessage => "Non-navigable water is not coveredy by a LNDARE or UNSARE.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1563
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1563\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.1";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1563
    /// Amend LNDARE or UNSARE to cover non navigable water objects.
    /// </summary>
    public override string Solution => "Amend LNDARE or UNSARE to cover non navigable water objects.";

    /// <summary>
    /// Check 1563 Cat W
    /// </summary>
    public override Cat Cat => Cat.W;

    /// <summary>
    /// Check 1563 belong Topology Category
    /// </summary>
    public override Category Category => Category.Topology;
}
