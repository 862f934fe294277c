/*
 * Describes the finding on a linear LNDELV that is not covered by an area LNDARE, as constant
 * Error overrides. It has no state and shares its references with the point variant, 52b.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.LNDELV
{
public class LndelvLineNoLndare : Error
{
    /// <summary>
    /// The letter suffix separates this line case from the point case, numbered 52b.
    /// </summary>
    public override string No => "52a";
    public override string Descripton => "For each LNDELV feature object of geometric primitive line which is not COVERED_BY a LNDARE feature object of geometric primitive area.";
    public override string Message => "Linear LNDELV object not covered by area LNDARE.";
    public override string XmlMessage => "LNDELV line is not covered by a LNDARE area.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 52a\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.2, 4.7.4, 6.1.1 and 6.2.1";
    public override string Solution => "Ensure linear LNDELV object is covered by a LNDARE.";
    public override Cat Cat => Cat.E;
    public override Category Category => Category.Topology;
}
}
