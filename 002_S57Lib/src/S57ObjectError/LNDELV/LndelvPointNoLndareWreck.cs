/*
 * Supplies the fixed data for the finding on a point LNDELV that lies on neither a LNDARE nor a
 * WRECKS object with WATLEV 1 or 2. All members are constant overrides of Error.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.LNDELV
{
public class LndelvPointNoLndareWreck : Error
{
    public override string No => "52b";
    public override string Descripton => "For each LNDELV feature object of geometric primitive point which is DISJOINT from a LNDARE feature object of any geometric primitive ANDis DISJOINT from a WRECKS feature object of geometric primitive area where WATLEV is Equal to 1 (partly submerged at high water) OR 2 (always dry).";
    /// <summary>
    /// Message, XmlMessage and Solution each list the same two covering object types, so they must
    /// be kept in step when the rule changes.
    /// </summary>
    public override string Message => "LNDELV object not covered by a LNDARE or by a drying or partially submerged WRECKS object.";
    public override string XmlMessage => "LNDELV point is not coincident with, or covered by, a LNDARE or WRECKS with WATLEV = 1 (partly submerged at high water) or 2 (always dry).";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 52b\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.2, 4.7.4, 6.1.1 and 6.2.1";
    public override string Solution => "Ensure LNDELV object is covered by a LNDARE or by a drying or partially submerged WRECKS object.";
    public override Cat Cat => Cat.E;
    public override Category Category => Category.Topology;
}
}
