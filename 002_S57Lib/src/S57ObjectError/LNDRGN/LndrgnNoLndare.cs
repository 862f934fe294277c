/*
 * Defines the finding on a LNDRGN with no LNDARE through constant Error overrides, holding no
 * state.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.LNDRGN
{
public class LndrgnNoLndare : Error
{
    public override string No => "1590";
    public override string Descripton => "For each LNDRGN feature object that is DISJOINT from a LNDARE feature object.";
    public override string Message => "LNDRGN not covered by LNDARE object.";
    public override string XmlMessage => "LNDRGN does not overlap a LNDARE.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1590\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.1";
    public override string Solution => "Ensure LNDRGN object is covered by or contains a LNDARE object.";
    public override Cat Cat => Cat.W;
    public override Category Category => Category.Topology;
    /// <summary>
    /// Only this finding and the two M_SDAT findings in this document override Group; the others
    /// keep the Group supplied by the base class.
    /// </summary>
    public override Group Group => Group.Feature_and_Geometry_Entries;
}
}
