using S57Lib.Errors;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 554:
/// </summary>
public class SoteDataLimit : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 554
    /// For each edge referenced by only one M_COVR meta object where CATCOV is
    /// Equal to 1 (coverage available) AND is also shared by more than one Group 1 feature object.
    /// </summary>
    public override string No => "554";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 554
    /// For each edge referenced by only one M_COVR meta object where CATCOV is
    /// Equal to 1 (coverage available) AND is also shared by more than one Group 1 feature object.
    /// </summary>
    public override string Descripton => "For each edge referenced by only one M_COVR meta object where CATCOV is Equal to 1 (coverage available) AND is also shared by more than one Group 1 feature object.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 554
    /// </summary>
    public override string Message => "Edge of M_COVR (coverage available) referenced by more than one Group 1 object.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 554
    /// </summary>
    public override string XmlMessage => "An edge coinciding with the data limit must border exactly 1 Skin of the Earth feature. The value of ORNT must be the same as that of the coverage polygon.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 554
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 554\nS-57 ENC Product Specification, Ed. 2.0, § 3.10.1";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 554
    /// Ensure edges on the extent of data coverage only reference one Group 1 object.
    /// </summary>
    public override string Solution => "Ensure edges on the extent of data coverage only reference one Group 1 object.";

    /// <summary>
    /// Check 554 Cat C
    /// </summary>
    public override Cat Cat => Cat.C;

    /// <summary>
    /// Check 554 belong Skin Category
    /// </summary>
    public override Category Category => Category.Skin;
}
