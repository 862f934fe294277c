using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 1542:
/// </summary>
public class PosaccMaccy : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 1542
    /// For each spatial object where the value of POSACC is Equal to the POSACC value of
    /// the M_ACCY meta object it is COVERED_BY OR CROSSES.
    /// </summary>
    public override string No => "1542";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1542
    /// For each spatial object where the value of POSACC is Equal to the POSACC value of
    /// the M_ACCY meta object it is COVERED_BY OR CROSSES.
    /// </summary>
    public override string Descripton => "For each spatial object where the value of POSACC is Equal to the POSACC value of the M_ACCY meta object it is COVERED_BY OR CROSSES.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1542
    /// </summary>
    public override string Message => "POSACC of a spatial object is equal to the POSACC value of the underlying M_ACCY object.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1542
    /// </summary>
    public override string XmlMessage => "POSACC is equal to the POSACC of the covering M_ACCY.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1542
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1542\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.4.1";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1542
    /// Remove unnecessary POSACC value from spatial object.
    /// </summary>
    public override string Solution => "Remove unnecessary POSACC value from spatial object.";

    /// <summary>
    /// Check 1542 Cat W
    /// </summary>
    public override Cat Cat => Cat.W;

    /// <summary>
    /// Check 1542 belong Metadata Category
    /// </summary>
    public override Category Category => Category.Metadata;
}
