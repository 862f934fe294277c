/*
 * Describes check 1769, a sounding deeper than the DRVAL2 of its DEPARE without EXPSOU = 3, as
 * constant texts. It covers the case that is the reverse of 1770a: here the sounding is deeper and
 * the flag is missing.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SOUNDG
{
    public class SoundgGreaterDrval2 : Error
    {
        public override string No => "1769";
        /// <summary>
        /// Three conditions must all hold: EXPSOU is not 3, the depth is greater than DRVAL2, and
        /// DRVAL2 is Known.
        /// </summary>
        public override string Descripton => "For each SOUNDG feature object where EXPSOU is Not equal to 3 (deeper than the range of the depth of the surrounding depth area) AND the depth value is Greater than the DRVAL2 of the DEPARE feature object it is WITHIN AND DRVAL2 is Known.";
        public override string Message => "SOUNDG object deeper than the DRVAL2 value of the underlying DEPARE object without EXPSOU = 3.";
        public override string XmlMessage => "Sounding value is greater than to the DRVAL2 of the covering bathymetric area and EXPSOU is not equal to 3 (deeper than the range of the surrounding depth area).";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1769\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.3";
        public override string Solution => "Populate EXPSOU = 3 (deeper than the range of depth of the surrounding depth area) for SOUNDG object.";
        /// <summary>
        /// This check is classed Cat.E, while the EXPSOU = 3 checks in SoundgExpsou3Depare are
        /// classed Cat.W.
        /// </summary>
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Bathymetry;
    }
}
