/*
 * Supplies the fixed texts and classification for check 1667a, about an OBSTRN marked EXPSOU = 3
 * whose sounding is not deeper than the surrounding DEPARE.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.OBSTRN
{
    public class ObstrnExpsou3Depare : Error
    {
        public override string No => "1667a";

        /// <summary>
        /// With DRVAL1 = 5 and DRVAL2 = 10, a VALSOU of 10 or less meets the condition and only 11
        /// or more passes. An unknown DRVAL2 excludes the DEPARE.
        /// </summary>
        public override string Descripton => "For each OBSTRN feature object where VALSOU is Known AND EXPSOU is Equal to 3 " +
            "(deeper than the range of depth of the surrounding depth area) AND VALSOU is Less than or equal to DRVAL2 of the " +
            "DEPARE feature object it OVERLAPS, CROSSES OR is COVERED_BY AND DRVAL2 is Known.";

        public override string Message => "OBSTRN object where EXPSOU = 3 and VALSOU is less than DRVAL2 of the underlying DEPARE object.";

        public override string XmlMessage => "EXPSOU = 3 (deeper than the range of depth of the surrounding depth area) and VALSOU is less than or " +
            "within the depth range of the overlapping DEPARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1667a\nS-57 Use of the Object " +
            "Catalogue for ENC, Ed. 4.2.0, § 6.2.2";

        public override string Solution => "Populate an appropriate value of EXPSOU for the OBSTRN object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Bathymetry;
    }
}
