/*
 * Defines check 1772a, which compares a rock's VALSOU with the depth range of the DEPARE covering
 * it when EXPSOU is 1 or absent. ObjectsText is blanked.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.UWTROC
{
    public class UwtrocExpsou1Depare : S57Lib.Errors.Error
    {
        public override string No => "1772a";

        /// <summary>
        /// A value counts as inside the range when DRVAL1 &lt; VALSOU &lt;= DRVAL2. With DRVAL1 = 5
        /// and DRVAL2 = 10, VALSOU 5 or 12 matches and VALSOU 7 does not; 5 matches because
        /// equality with DRVAL1 counts as outside.
        /// </summary>
        public override string Descripton => "For each UWTROC feature object where VALSOU is notNull " +
                                            "AND EXPSOU is Equal to 1 (within the range of depth of the " +
                                            "surrounding depth area) OR not Present " +
                                            "AND VALSOU is Less than or equal to DRVAL1 OR Greater than DRVAL2 " +
                                            "of the DEPARE feature object it is COVERED_BY.";

        public override string Message => "VALSOU for UWTROC object with EXPSOU = 1 (within the range of" +
                                            " depth of the surrounding depth area) or not present is" +
                                            " outside the depth range of the underlying DEPARE object.";

        public override string XmlMessage => "VALSOU is outside of the range of the overlapping DEPARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1772a" +
                                    "\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.1.2";

        /// <summary>
        /// Solution points at EXPSOU rather than VALSOU, so the suggested fix describes the rock
        /// relative to its depth area.
        /// </summary>
        public override string Solution => "Populate appropriate value of EXPSOU for UWTROC object.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Bathymetry;

        public override string ObjectsText => string.Empty;
    }
}
