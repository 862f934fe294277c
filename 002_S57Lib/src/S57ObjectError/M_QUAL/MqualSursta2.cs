/*
 * Reuses every member of MqualSursta1 and rewords only XmlMessage, for a SURSTA that is later.
 */
namespace S57Lib.S57ObjectError.M_QUAL
{
public class MqualSursta2 : MqualSursta1
{
    public override string XmlMessage => $"SURSTA is later than the oldest survey start date, {Value}, of overlapping M_SREL features.";
}
}
