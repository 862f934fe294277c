/*
 * Defines check 1772b, the dredged-area form of 1772a. It has the same Cat.E and bathymetry
 * classification but does not override ObjectsText.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.UWTROC
{
    public class UwtrocExpsou1Drgare : S57Lib.Errors.Error
    {
        public override string No => "1772b";

        /// <summary>
        /// Compared with the DEPARE form, there is an extra guard: DRVAL2 must be known and differ
        /// from DRVAL1, so a DRGARE with DRVAL1 = DRVAL2 = 8 never matches. With DRVAL1 = 8 and
        /// DRVAL2 = 12, VALSOU 8 matches and VALSOU 10 does not.
        /// </summary>
        public override string Descripton => "For each UWTROC feature object where VALSOU is Known " +
                                            "AND EXPSOU is Equal to 1 (within the range of depth " +
                                            "of the surrounding depth area) OR not Present " +
                                            "AND VALSOU is Less than or equal to DRVAL1 " +
                                            "OR Greater than DRVAL2 of the DRGARE feature object" +
                                            " it is COVERED_BY AND DRVAL2 is Known AND Not equal to DRVAL1.";

        public override string Message => "VALSOU for UWTROC object with EXPSOU = 1 (within the range of " +
                                            "depth of the surrounding depth area) or not present is outside" +
                                            " the depth range of the underlying DRGARE object.";
        public override string XmlMessage => "VALSOU is outside of the range of the overlapping DRGARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1772b" +
                                    "\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.1.2";

        public override string Solution => "Populate appropriate value of EXPSOU for UWTROC object.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Bathymetry;
    }
}
