/*
 * Gives the constant number, texts and classification for a MORFAC that has BOYSHP but no CATMOR
 * of 7; it is a stateless Error subclass.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.MORFAC
{
public class MorfacBoyshpCatmor : Error
{
    public override string No => "1677";
    public override string Descripton => "For each MORFAC feature object where BOYSHP is Present AND CATMOR is Not equal to 7 (mooring buoy).";
    public override string Message => "MORFAC object with BOYSHP without CATMOR = 7.";
    public override string XmlMessage => "MORFAC with BOYSHP does not have CATMOR = 7 (mooring buoy)";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1677\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.6.7.1 and 9.2.4";
    /// <summary>
    /// The value 7 here must match the one in Descripton, Message and XmlMessage, because each of
    /// the four texts states it on its own.
    /// </summary>
    public override string Solution => "Set value of CATMOR to 7(mooring buoy) or remove BOYSHP for MORFAC.";
    public override Cat Cat => Cat.E;

    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Attribute;
}
}
