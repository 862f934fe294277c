/*
 * Narrows check 1768 to variant 1768a, a sounding equal to the DRVAL1 of its DEPARE, by overriding
 * the number and text properties of SoundgLessEqDrval1.
 */
namespace S57Lib.S57ObjectError.SOUNDG
{
    /// <summary>
    /// Solution, Cat, Category and XmlReferenceNew are inherited; its own Descripton and Message
    /// are fixed strings, so ErrorNumber does not change their wording.
    /// </summary>
    public class SoundgEqDrval1 : SoundgLessEqDrval1
    {
        public override string No => "1768a";
        public override string Descripton => "For each SOUNDG feature object where the depth value is equal to the DRVAL1 of the DEPARE feature object it is WITHIN (unless the DEPARE is an isolated shallow area).";
        public override string Message => "SOUNDG object with depth equal to the DRVAL1 value of the underlying DEPARE or DRGARE object.";
        public override string XmlMessage => "Sounding value is equal to the DRVAL1 of the covering bathymetric area.";
        public override string XmlReference => "S-58, Ed. 7.0.0, check 1768a\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.3";
    }
}
