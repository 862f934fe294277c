using S57Lib.Errors;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 1767:
/// </summary>
public class MissingZeroMetreContour : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 1767
    /// For each edge which is COINCIDENT with a SBDARE feature object of geometric primitive 
    /// area where WATLEV is Equal to 4 (covers and uncovers) AND is COINCIDENT with a DEPARE
    /// or DRGARE feature object of geometric primitive area where DRVAL2 is Less than or equal 
    /// to 0 AND is COINCIDENT with a DEPARE or DRGARE feature object of geometric primitive area
    /// where DRVAL1 is Greater than or Equal to 0 OR an UNSARE feature object AND is not COINCIDENT
    /// with a DAMCON, GATCON,SLCONS or LNDARE feature object AND is not COINCIDENT with a DEPCNT
    /// feature object where VALDCO is Equal to 0.
    /// </summary>
    public override string No => "1767";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1767
    /// For each edge which is COINCIDENT with a SBDARE feature object of geometric primitive 
    /// area where WATLEV is Equal to 4 (covers and uncovers) AND is COINCIDENT with a DEPARE
    /// or DRGARE feature object of geometric primitive area where DRVAL2 is Less than or equal 
    /// to 0 AND is COINCIDENT with a DEPARE or DRGARE feature object of geometric primitive area
    /// where DRVAL1 is Greater than or Equal to 0 OR an UNSARE feature object AND is not COINCIDENT
    /// with a DAMCON, GATCON,SLCONS or LNDARE feature object AND is not COINCIDENT with a DEPCNT
    /// feature object where VALDCO is Equal to 0.
    /// </summary>
    public override string Descripton => "For each edge which is COINCIDENT with a SBDARE feature object of geometric primitive area where WATLEV is Equal to 4 (covers and uncovers) AND is COINCIDENT with a DEPARE or DRGARE feature object of geometric primitive area where DRVAL2 is Less than or equal to 0 AND is COINCIDENT with a DEPARE or DRGARE feature object of geometric primitive area where DRVAL1 is Greater than or Equal to 0 OR an UNSARE feature object AND is not COINCIDENT with a DAMCON, GATCON,SLCONS or LNDARE feature object AND is not COINCIDENT with a DEPCNT feature object where VALDCO is Equal to 0.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1767
    /// </summary>
    public override string Message => "Missing zero metre DEPCNT.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1767
    /// </summary>
    public override string XmlMessage => $"A zero metre DEPCNT referencing this edge is missing.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1767
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1767\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.2";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1767
    /// Capture an appropriate zero metre DEPCNT.
    /// </summary>
    public override string Solution => "Capture an appropriate zero metre DEPCNT.";

    /// <summary>
    /// Check 1767 Cat W
    /// </summary>
    public override Cat Cat => Cat.W;

    /// <summary>
    /// Check 1767 belong Topology Category
    /// </summary>
    public override Category Category => Category.Topology;
}
