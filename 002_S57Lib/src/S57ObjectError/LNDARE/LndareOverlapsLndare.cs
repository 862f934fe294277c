/*
 * Carries the constant number, texts and classification for a point or line LNDARE that lies on
 * another LNDARE; it is a stateless subclass of Error.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.LNDARE
{
public class LndareOverlapsLndare : Error
{
    /// <summary>
    /// This number has no suffix, whereas other findings use suffixed numbers such as "52a", which
    /// is why No is a string.
    /// </summary>
    public override string No => "55";
    public override string Descripton => "For each LNDARE feature object of geometric primitive point or line which is COVERED_BY a LNDARE feature object AND is not COVERED_BY a CANALS, DOCARE, LAKARE, LOKBSN or RIVERS feature object.";
    public override string Message => "Point or line LNDARE lies on LNDARE.";
    public override string XmlMessage => "LNDARE overlaps another LNDARE.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 55";
    public override string Solution => "Ensure LNDARE is not covered by a LNDARE.";
    public override Cat Cat => Cat.W;
    public override Category Category => Category.Topology;
}
}
