/*
 * Defines check 1773, one check covering both DEPARE and DRGARE, for rocks stated to be shoaler
 * than their area yet deeper than its DRVAL1.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.UWTROC
{
    public class UwtrocExpsou2Bathy : S57Lib.Errors.Error
    {
        public override string No => "1773";

        /// <summary>
        /// Only DRVAL1 is compared, and only when it is known. With DRVAL1 = 10, VALSOU 11 matches
        /// while VALSOU 10 or 3 does not, since the comparison is strictly greater.
        /// </summary>
        public override string Descripton => "For each UWTROC feature object where VALSOU is Known AND EXPSOU is Equal to" +
                                    " 2 (shoaler than the range of depth of the surrounding depth area) " +
                                    "AND VALSOU is Greater than the value of DRVAL1 of the DEPARE or DRGARE " +
                                    "feature object it is COVERED_BY AND DRVAL1 is Known.";

        public override string Message => "UWTROC object with EXPSOU = 2 (shoaler than the range of depth of the surrounding " +
                                    "depth area) and a VALSOU value deeper than the DRVAL1 of the underlying DEPARE or " +
                                    "DRGARE object.";

        public override string XmlMessage => "EXPSOU = 2 (shoaler than the range of depth of the surrounding depth area)" +
                                    " and VALSOU is greater than the DRVAL1 of the overlapping DEPARE or DRGARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1773" +
                                    "\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.1.2";

        /// <summary>
        /// Solution offers two routes: drop EXPSOU, or set it to 1, the within-range value that
        /// checks 1772a and 1772b test.
        /// </summary>
        public override string Solution => "Remove EXPSOU or amend to EXPSOU = 1 (within the range of depth o" +
                                    "f the surrounding depth area) for UWTROC object.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Bathymetry;
    }
}
