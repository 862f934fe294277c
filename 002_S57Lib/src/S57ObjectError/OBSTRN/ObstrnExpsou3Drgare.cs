/*
 * Groups checks 1667b and 1667c under one abstract base that fixes the shared number, XmlMessage,
 * XmlReference and title. Two concrete subclasses add only their own PdfNo, Descripton and
 * Message. Per their Descripton, the subclasses differ by whether the DRGARE has DRVAL2. PdfNo is
 * the member that tells them apart, since No is the same for both.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.OBSTRN
{
    public abstract class ObstrnExpsou3Drgare : Error
    {
        public ObstrnExpsou3Drgare()
        {
            // nameof yields the literal text ObstrnExpsou3Drgare even when a subclass runs this
            // constructor, so both variants receive the same SpecialTitle.
            SpecialTitle = nameof(ObstrnExpsou3Drgare);
        }

        /// <summary>
        /// These overrides are sealed, so neither subclass can change No, XmlMessage or
        /// XmlReference, and both report the combined number.
        /// </summary>
        public sealed override string No => "1667b and 1667c";

        public sealed override string XmlMessage => "EXPSOU = 3 (deeper than the range of depth of the surrounding depth area) and VALSOU is less than or " +
            "within the depth range of the overlapping DRGARE.";

        public sealed override string XmlReference => "S-58, Ed. 6.1.0, checks 1667b and 1667c\nS-57 Use of the Object " +
            "Catalogue for ENC, Ed. 4.2.0, § 6.2.2";

        public override string Solution => "Populate an appropriate value of EXPSOU for the OBSTRN object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Bathymetry;
    }

    public class ObstrnExpsou3Drgare1 : ObstrnExpsou3Drgare
    {
        public override string PdfNo => "1667b";

        /// <summary>
        /// Applies when both DRVAL1 and DRVAL2 are Known, and compares against DRVAL2. With 5 and
        /// 10, a VALSOU of 10 is reported and 11 passes.
        /// </summary>
        public override string Descripton => "For each OBSTRN feature object where EXPSOU is Equal to 3 (deeper than the range of depth of the " +
            "surrounding depth area) AND VALSOU is Less than or equal to the DRVAL2 of the DRGARE feature object it OVERLAPS, CROSSES OR is " +
            "COVERED_BY AND DRVAL1 and DRVAL2 are Known.";

        public override string Message => "OBSTRN object where EXPSOU = 3 and VALSOU is less than DRVAL2 of the underlying DRGARE object.";
    }

    public class ObstrnExpsou3Drgare2 : ObstrnExpsou3Drgare
    {
        public override string PdfNo => "1667c";

        /// <summary>
        /// Applies when DRVAL2 is absent and compares against DRVAL1 instead. With only DRVAL1 = 8,
        /// a VALSOU of 8 or 6 is reported and 9 passes.
        /// </summary>
        public override string Descripton => "For each OBSTRN feature object where EXPSOU is Equal to 3 (deeper than the range of depth of the " +
            "surrounding depth area) AND VALSOU is Less than or equal to the DRVAL1 of the DRGARE feature object it OVERLAPS, CROSSES OR is " +
            "COVERED_BY AND DRVAL2 is not Present.";

        public override string Message => "OBSTRN object where EXPSOU = 3 and VALSOU is less than DRVAL1 of the underlying DRGARE object where only DRVAL1 " +
            "is populated.";
    }
}
