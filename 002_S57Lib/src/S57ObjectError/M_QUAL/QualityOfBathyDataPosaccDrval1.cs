/*
 * Defines the finding on an M_QUAL with both DRVAL1 and POSACC present, through constant Error
 * overrides; it holds no state.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.M_QUAL
{
public class QualityOfBathyDataPosaccDrval1 : Error
{
    public override string No => "1525";
    public override string Descripton => "For each M_QUAL meta object where POSACC is Known AND DRVAL1 is Known.";
    public override string Message => "M_QUAL object with both DRVAL1 and POSACC populated.";
    public override string XmlMessage => "M_QUAL has a value for DRVAL1 and POSACC.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1525\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.3.1";
    /// <summary>
    /// The fix names only POSACC for removal, so DRVAL1 is the attribute that is kept.
    /// </summary>
    public override string Solution => "Remove POSACC from M_QUAL object.";
    public override Cat Cat => Cat.E;

    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Metadata;
}
}
