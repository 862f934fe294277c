/*
 * Holds the constant texts for an M_QUAL that contains, overlaps or lies within an M_ACCY, as a
 * stateless Error subclass.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.M_QUAL
{
public class QualOverlapsAccy : Error
{
    /// <summary>
    /// The "b" suffix makes the number non-numeric, which is one reason No is a string.
    /// </summary>
    public override string No => "1765b";
    public override string Descripton => "For each M_QUAL meta object that CONTAINS, OVERLAPS OR is WITHIN a M_ACCY meta object.";
    public override string Message => "M_QUAL and M_ACCY objects overlap.";
    public override string XmlMessage => "M_QUAL overlaps M_ACCY.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1765b\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.4.1";
    public override string Solution => "Amend M_QUAL or M_ACCY objects to remove overlap.";
    public override Cat Cat => Cat.W;
    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Topology;
}
}
