/*
 * Reports, through constant Error overrides, the finding on an emergency LIGHTS object that has no
 * primary light at its location; the class carries no state.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.LIGHTS
{
public class LightsEmergency : Error
{
    public override string No => "1758";
    public override string Descripton => "For each LIGHTS feature object where CATLIT is Equal to 17 (emergency) AND its geometry does not EQUAL that of another LIGHTS feature object.";
    /// <summary>
    /// The carriage return and line feed inside the text make the message break after "CATLIT = 17"
    /// when it is displayed.
    /// </summary>
    public override string Message => "LIGHTS object with CATLIT = 17\r\n(emergency) encoded without primary light.";
    public override string XmlMessage => "LIGHTS with CATLIT = 17 (emergency) does not have a primary LIGHTS feature encoded at the same location.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1758\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.8.7";
    public override string Solution => "Encode primary LIGHTS object.";
    public override S57Lib.Errors.Cat Cat => S57Lib.Errors.Cat.E;

    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Relationship;
}
}
