/*
 * Describes the finding on an M_QUAL whose SURSTA differs from the oldest covered M_SREL. Besides
 * its constant Error overrides, it exposes Value, which the creator sets to the oldest survey date
 * so that XmlMessage can quote it.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.M_QUAL
{
public class MqualSursta1 : Error
{
    public override string No => "1532";
    public override string Descripton => "For each M_QUAL meta object where SURSTA is Not equal to the smallest (oldest) value of SURSTA of the M_SREL meta objects it COVERS.";
    public override string Message => "SURSTA of a M_QUAL object is not equal to the oldest survey within the M_QUAL object.";
    /// <summary>
    /// Value is interpolated on every read, so setting Value after construction still changes the
    /// text; a null Value leaves a gap in the sentence.
    /// </summary>
    public override string XmlMessage => $"SURSTA is not equal to the oldest survey start date, {Value}, of overlapping M_SREL features.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1532\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.3.1";
    public override string Solution => "Amend the SURSTA value of M_QUAL object to reflect the oldest survey within it.";
    public override Cat Cat => Cat.E;

    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Metadata;

    public string Value { get; set; }
}
}
