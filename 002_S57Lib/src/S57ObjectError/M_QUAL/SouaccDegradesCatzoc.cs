/*
 * Gives the fixed number, texts and classification for an M_QUAL whose POSACC, SOUACC or TECSOU
 * matches or degrades CATZOC, as a stateless Error subclass.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.M_QUAL
{
public class SouaccDegradesCatzoc : Error
{
    public override string No => "1531";
    public override string Descripton => "For each M_QUAL meta object where the value of POSACC, SOUACC or TECSOU is Known AND is equivalent to or degrades the accuracy indicated by the value of CATZOC.";
    public override string Message => "Value of POSACC, SOUACC, or TECSOU is equivalent to or degrades the accuracy indicated by the value of CATZOC.";
    public override string XmlMessage => "Value of SOUACC is equal to or degrades the value of CATZOC.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1531\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.3.1";
    public override string Solution => "Amend CATZOC value or remove inappropriate value of POSACC, SOUACC or TECSOU from M_QUAL object.";
    public override Cat Cat => Cat.E;

    /// <summary>
    /// Shares the Metadata category with the other M_QUAL attribute checks, MqualSursta1 and
    /// QualityOfBathyDataPosaccDrval1.
    /// </summary>
    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Metadata;
}
}
