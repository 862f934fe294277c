using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 504:
/// </summary>
public class ProhibitedFeatureCode : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 504
    /// For each CANBNK, LAKSHR, RIVBNK SQUARE, M_HDAT, M_PROD, M_UNIT, C_STAC,
    /// $AREAS, $LINES, $CSYMB, $COMPS, or $TEXTS feature object.
    /// </summary>
    public override string No => "504";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 504
    /// For each CANBNK, LAKSHR, RIVBNK SQUARE, M_HDAT, M_PROD, M_UNIT, C_STAC,
    /// $AREAS, $LINES, $CSYMB, $COMPS, or $TEXTS feature object.
    /// </summary>
    public override string Descripton => "For each CANBNK, LAKSHR, RIVBNK SQUARE, M_HDAT, M_PROD, M_UNIT, C_STAC, $AREAS, $LINES, $CSYMB, $COMPS, or $TEXTS feature object.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 504
    /// Prohibited objects exist within the dataset.
    /// </summary>
    public override string Message => "Prohibited objects exist within the dataset.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 504
    /// </summary>
    public override string XmlMessage => $"RCNM: {(int)FRID.RCNM}, RCID: {FRID.RCID}. FRID/OBJL code {FRID.OBJL} ({FRID.ClassName()}) is not valid for the ENC Product Specification.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 504
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 504\nS-57 ENC Product Specification, Ed. 2.0, § 3.2";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 504
    /// Remove prohibited objects.
    /// </summary>
    public override string Solution => "Remove prohibited objects.";

    /// <summary>
    /// Check 504 Cat C
    /// </summary>
    public override Cat Cat => Cat.C;

    /// <summary>
    /// Check 504 belong DataModel Category
    /// </summary>
    public override Category Category => Category.DataModel;

    /// <summary>
    /// Gen_2.1/Gen_3.2_b.xml
    /// </summary>
    public override string ObjectsText => string.Empty;
}
