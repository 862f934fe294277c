/*
 * Narrows check 1768 to variant 1768b, a sounding shoaler than DRVAL1, by overriding the number
 * and text properties of SoundgLessEqDrval1.
 */
namespace S57Lib.S57ObjectError.SOUNDG
{
    /// <summary>
    /// Its fixed Descripton and Message ignore LessOrEqual; Solution, Cat and Category come from
    /// the base class.
    /// </summary>
    public class SoundgLessDrval1 : SoundgLessEqDrval1
    {
        public override string No => "1768b";
        public override string Descripton => "For each SOUNDG feature object where the depth value is Less than the DRVAL1 of the DEPARE or DRGARE feature object it is WITHIN.";
        public override string Message => "SOUNDG object with depth less than the DRVAL1 value of the underlying DEPARE or DRGARE object.";
        public override string XmlMessage => "Sounding value is less than the DRVAL1 of the covering bathymetric area.";
        public override string XmlReference => "S-58, Ed. 7.0.0, check 1768b\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.3";
    }
}
