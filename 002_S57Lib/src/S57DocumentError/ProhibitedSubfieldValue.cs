using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 540
/// </summary>
public class ProhibitedSubfieldValue : Error
{
    /// <summary>
    /// S58GeneralInformation.pdf, § 8.3
    /// 
    /// For all subfield values where no value is deferred we use check 540b
    /// </summary>
    public override string PdfNo => "540b";

    /// <summary>
    /// S58GeneralInformation.pdf, § 8.3
    /// 
    /// For all subfield values where no value is deferred we use check 540b
    /// </summary>
    public override string No => "540b_2";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 540b
    /// If data set file contains prohibited records, fields or subfields.
    /// </summary>
    public override string Descripton => "If data set file contains prohibited records, fields or subfields.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 540b
    /// </summary>
    public override string Message => "Prohibited records, fields or subfields used.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 540b
    /// </summary>
    public override string XmlMessage => $"RCNM: {(int)RCNM}, RCID: {RCID}. Value \"{Value}\" is invalid for prohibited subfield " +
                                Field + "/" + Subfield + ". Expected an empty value.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 540b
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 540b\nS-57 ENC Product Specification, Ed. 2.0, § 6.3 and 6.4";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 540b
    /// Remove prohibited records/values.
    /// </summary>
    public override string Solution => "Remove prohibited records/values.";

    /// <summary>
    /// Check 540b Cat C
    /// </summary>
    public override Cat Cat => Cat.C;

    /// <summary>
    /// Check 540b belong DataModel Category
    /// </summary>
    public override Category Category => Category.DataModel;

    /// <summary>
    /// Cast to int in XmlMessage, so the report shows the numeric record name. The value comes only
    /// from whoever raises the error.
    /// </summary>
    public RCNM RCNM { get; set; }

    /// <summary>
    /// Record identifier shown beside RCNM in the report text.
    /// </summary>
    public uint RCID { get; set; }

    /// <summary>
    /// The value found in the prohibited subfield, printed inside quotes. A null value prints as
    /// empty quotes, which reads the same as the empty value the message expects.
    /// </summary>
    public string Value { get; set; }

    /// <summary>
    /// Joined to Subfield with a slash; XmlMessage mixes interpolation with concatenation here, so
    /// both parts must be set for a complete path.
    /// </summary>
    public string Field { get; set; }

    public string Subfield { get; set; }

    /// <summary>
    /// Dataset_Entries Group
    /// </summary>
    public override Group Group => Group.Dataset_Entries;
}
