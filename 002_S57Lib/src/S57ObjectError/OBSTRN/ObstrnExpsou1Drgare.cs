/*
 * Describes check 1665b, the DRGARE counterpart of 1665a, and supplies only constant texts and a
 * classification.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.OBSTRN
{
    public class ObstrnExpsou1Drgare : Error
    {
        public override string No => "1665b";

        /// <summary>
        /// Unlike the DEPARE case, a DRGARE counts only when DRVAL2 is Known and differs from
        /// DRVAL1. A dredged area with DRVAL1 = DRVAL2 = 8 is never compared. With DRVAL1 = 8 and
        /// DRVAL2 = 12, VALSOU 8 or 13 is reported and 10 passes.
        /// </summary>
        public override string Descripton => "For each OBSTRN feature object where VALSOU is Known AND EXPSOU is Equal to 1 " +
            "(within the range of depth of the surrounding depth area) OR not Present AND VALSOU is Less than or equal to " +
            "DRVAL1 OR Greater than DRVAL2 of the DRGARE feature object it OVERLAPS, CROSSES OR is COVERED_BY AND DRVAL2 is " +
            "Known AND Not equal to DRVAL1.";

        public override string Message => "VALSOU for OBSTRN object with EXPSOU = 1 or not present is outside of the " +
            "range of the underlying DRGARE object.";

        public override string XmlMessage => "VALSOU is outside of the range of the overlapping DRGARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1665b\nS-57 Use of the Object " +
            "Catalogue for ENC, Ed. 4.2.0, § 6.2.2";

        public override string Solution => "Populate an appropriate value of EXPSOU for the OBSTRN object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Bathymetry;
    }
}
