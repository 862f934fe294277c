/*
 * Holds the texts and classification for check 1665a, which is raised when an OBSTRN with EXPSOU =
 * 1, or with no EXPSOU, has a VALSOU outside the depth range of a DEPARE it touches.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.OBSTRN
{
    public class ObstrnExpsou1Depare : Error
    {
        public override string No => "1665a";

        /// <summary>
        /// The accepted range is open below and closed above. With DRVAL1 = 5 and DRVAL2 = 10,
        /// VALSOU 4 or 5 is reported, 7 or 10 passes, and 12 is reported. An absent EXPSOU is
        /// treated like EXPSOU = 1.
        /// </summary>
        public override string Descripton => "For each OBSTRN feature object where VALSOU is Known AND EXPSOU is " +
            "Equal to 1 (within the range of depth of the surrounding depth area) OR not Present AND VALSOU is Less " +
            "than or equal to DRVAL1 OR Greater than DRVAL2 of the DEPARE feature object it OVERLAPS, CROSSES OR is COVERED_BY.";

        public override string Message => "VALSOU for OBSTRN object with EXPSOU = 1 or not present is outside of the " +
            "range of the underlying DEPARE object.";

        public override string XmlMessage => "VALSOU is outside of the range of the overlapping DEPARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1665a\nS-57 Use of the Object " +
            "Catalogue for ENC, Ed. 4.2.0, § 6.2.2";

        public override string Solution => "Populate an appropriate value of EXPSOU for the OBSTRN object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Bathymetry;
    }
}
