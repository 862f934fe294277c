/*
 * Defines the finding on an area LNDARE under an M_QUAL whose CATZOC is not 6, as a set of
 * constant Error overrides. Besides the usual texts, it also overrides ObjectsText and MaxVldNum
 * with fixed values.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.LNDARE
{
public class LndareNotUnassessed : Error
{
    public override string No => "1808";
    public override string Descripton => "For each LNDARE feature object of geometric primitive area which is WITHIN OR OVERLAPS a M_QUAL meta object where CATZOC is Not equal to 6 (zone of confidence U (data not assessed)).";
    public override string Message => "M_QUAL object has invalid CATZOC over an area LNDARE object.";
    public override string XmlMessage => "LNDARE overlaps an M_QUAL that does not have CATZOC = 6 (data not assessed).";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1808\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.3.1";
    public override string Solution => "Remove M_QUAL object from LNDARE object or amend CATZOC to 6 (zone of confidence U (data not assessed)).";
    public override Cat Cat => Cat.W;
    /// <summary>
    /// Uses the short names Cat and Category through the using directive, where several LIGHTS
    /// findings spell out S57Lib.Errors.Category; both forms resolve to the same type.
    /// </summary>
    public override Category Category => Category.Topology;
    public override string ObjectsText => string.Empty;
    public override int MaxVldNum => 200;
}
}
