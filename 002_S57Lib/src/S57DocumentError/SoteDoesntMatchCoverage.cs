using S57Lib.Errors;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 519a
/// </summary>
public class SoteDoesntMatchCoverage : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 519a
    /// If the combined coverage of all DEPARE, DRGARE, FLODOC, HULKES, LNDARE, PONTON
    /// and UNSARE feature objects is Not equal to the combined coverage of all M_COVR meta
    /// objects where CATCOV is Equal to 1 (coverage available).
    /// </summary>
    public override string No => "519a2";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 519a
    /// If the combined coverage of all DEPARE, DRGARE, FLODOC, HULKES, LNDARE, PONTON
    /// and UNSARE feature objects is Not equal to the combined coverage of all M_COVR meta
    /// objects where CATCOV is Equal to 1 (coverage available).
    /// </summary>
    public override string Descripton => "If the combined coverage of all DEPARE, DRGARE, FLODOC, HULKES, LNDARE, PONTON and UNSARE feature objects is Not equal to the combined coverage of all M_COVR meta objects where CATCOV is Equal to 1 (coverage available).";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 519a
    /// </summary>
    public override string Message => "Skin of the earth (Group1) objects do not equal the data coverage (M_COVR = 1).";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 519a
    /// 
    /// Gen_2.1/Gen_8.4.xml
    /// </summary>
    public override string XmlMessage => "M_COVR features with CATCOV = 1 (coverage available) are not fully covered by Skin of the Earth features.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 519a
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, checks 519a and 548\nS-57 ENC Product Specification, Ed. 2.0, § 3.4 and 3.10.1";

    /// <summary>
    /// S-57, Ed. 7.0
    /// </summary>
    public override string XmlReferenceNew => "S-58, Ed. 7.0.0, checks 519a, 548a and 548b\nS-57 ENC Product Specification, Ed. 2.0, § 3.4 and 3.10.1";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 519a
    /// Amend to ensure Group1 coverage and M_COVR with CATCOV = 1 are equal.
    /// </summary>
    public override string Solution => "Amend to ensure Group1 coverage and M_COVR with CATCOV = 1 are equal.";

    /// <summary>
    /// Check 519a Cat C
    /// </summary>
    public override Cat Cat => Cat.C;

    /// <summary>
    /// Check 519a belong Skin Category
    /// </summary>
    public override Category Category => Category.Skin;

    /// <summary>
    /// Dataset_Entries Group
    /// </summary>
    public override Group Group => Group.Dataset_Entries;
}
