/*
 * Provides the constant texts and classification for check 1666. The check covers an OBSTRN marked
 * EXPSOU = 2 whose sounding is deeper than the DRVAL1 of a surrounding DEPARE or DRGARE.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.OBSTRN
{
    public class ObstrnExpsou2Bathy : Error
    {
        public override string No => "1666";

        /// <summary>
        /// Only DRVAL1 matters here. With DRVAL1 = 5, a VALSOU of 6 is reported, while 5 or 3
        /// passes because the test is strictly greater. An unknown DRVAL1 excludes the area from
        /// the comparison.
        /// </summary>
        public override string Descripton => "For each OBSTRN feature object where VALSOU is Known AND EXPSOU is Equal " +
            "to 2 (shoaler than the range of depth of the surrounding depth area) AND VALSOU is Greater than the DRVAL1 " +
            "of the DEPARE or DRGARE feature object it OVERLAPS, CROSSES OR is COVERED_BY AND DRVAL1 is Known.";

        public override string Message => "OBSTRN object where EXPSOU = 2 and VALSOU is greater than DRVAL1 of the " +
            "underlying DEPARE/DRGARE object.";

        public override string XmlMessage => "EXPSOU = 2 (shoaler than the range of depth of the surrounding depth area) and " +
            "VALSOU is greater than the DRVAL1 of the overlapping DEPARE or DRGARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1666\nS-57 Use of the Object " +
            "Catalogue for ENC, Ed. 4.2.0, § 6.2.2";

        public override string Solution => "Populate an appropriate value of EXPSOU for the OBSTRN object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Bathymetry;
    }
}
