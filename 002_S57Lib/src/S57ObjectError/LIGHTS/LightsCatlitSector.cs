/*
 * Holds the fixed number, texts and classification for the finding on a directional or moiré
 * LIGHTS object whose sector is too wide. Each member is a constant override of Error that is
 * evaluated again on every read but always yields the same value.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.LIGHTS
{
public class LightsCatlitSector : Error
{
    public override string No => "1778";
    public override string Descripton => "For each LIGHTS feature object where CATLIT contains the value 1 (directional function) OR contains the value 16 (moiré effect) AND the value of the angle between SECTR1 and SECTR2 is Greater than 10.";
    public override string Message => "LIGHTS object with CATLIT = 1 (directional function) or 16 (moiré effect) with a sector arc greater than 10 degrees.";
    public override string XmlMessage => "CATLIT is equal to 1 (directional function) or 16 (moiré effect) and the sector is greater than 10°.";
    /// <summary>
    /// Three references are joined with newline characters, so this text spans three lines when
    /// shown.
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1778\nS-57 Appendix A, ch. 2 (code 37)\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.8.6.5";
    public override string Solution => "Amend SECTR1 or SECTR2, or remove CATLIT = 1 (directional function) or 16 (moiré effect) for LIGHTS object.";
    public override Cat Cat => Cat.E;

    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Attribute;
}
}
