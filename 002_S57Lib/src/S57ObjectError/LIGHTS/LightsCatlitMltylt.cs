/*
 * Defines the constant data for the finding on a CATLIT 19 or 20 light that has no MLTYLT greater
 * than 1, as overrides of Error; the class keeps no state of its own.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.LIGHTS
{
public class LightsCatlitMltylt : Error
{
    public override string No => "1757";
    public override string Descripton => "For each LIGHTS feature object where CATLIT is Equal to 19 (horizontally disposed) OR 20 (vertically disposed) AND MLTYLT does not contain a value Greater than 1.";
    public override string Message => "LIGHTS object where CATLIT = 19 or 20 without a value of MLTYLT.";
    public override string XmlMessage => "LIGHTS with CATLIT = 19 (horizontally disposed) or 20 (vertically disposed) does not have MLTYLT greater than 1.";
    /// <summary>
    /// The embedded newline puts the two references on separate lines wherever this string is
    /// printed.
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1757\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.8.7";
    public override string Solution => "Populate MLTYLT for the LIGHTS object. ";
    public override Cat Cat => Cat.E;

    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Attribute;
}
}
