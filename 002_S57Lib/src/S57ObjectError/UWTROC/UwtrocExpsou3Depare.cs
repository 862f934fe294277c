/*
 * Defines check 1774a for rocks stated to be deeper than their DEPARE whose VALSOU is not below
 * DRVAL2. The class has no access modifier, so it is internal to this assembly.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.UWTROC
{
    class UwtrocExpsou3Depare : S57Lib.Errors.Error
    {
        public override string No => "1774a";
        /// <summary>
        /// The check matches when VALSOU &lt;= DRVAL2 and DRVAL2 is known. With DRVAL2 = 20, VALSOU
        /// 20 or 15 matches and VALSOU 21 does not. The DRGARE cases are handled separately by
        /// checks 1774b and 1774c.
        /// </summary>
        public override string Descripton => "For each UWTROC feature object where VALSOU " +
                                    "is Known AND EXPSOU is Equal to 3 (deeper than the range " +
                                    "of depth of the surrounding depth area) AND the VALSOU " +
                                    "is Less than or equal to DRVAL2 of the DEPARE feature object" +
                                    " it is COVERED_BY AND DRVAL2 is Known.";

        public override string Message => "UWTROC object with EXPSOU = 3 (deeper than the range of depth of the surrounding depth area)" +
                                    " and a VALSOU value less than or equal to the DRVAL2 value of the underlying DEPARE object.";

        public override string XmlMessage => "EXPSOU = 3 (deeper than the range of depth of the surrounding depth area) " +
                                    "and VALSOU is less than or within the depth range of the overlapping DEPARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1774a" +
                                    "\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.1.2";

        /// <summary>
        /// The fix text is the same as check 1773's, pointing the rock back to the within-range
        /// EXPSOU value or to no EXPSOU.
        /// </summary>
        public override string Solution => "Remove EXPSOU or amend to EXPSOU = 1 (within the range of depth of the surrounding depth area) for UWTROC object.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Bathymetry;
    }
}
