/*
 * Abstract base shared by checks 1774b and 1774c. It seals No and XmlReference so both variants
 * report under the combined number, while each subclass supplies its own PdfNo, Descripton,
 * Message and Solution.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.UWTROC
{
    public abstract class UwtrocExpsou3Drgare : S57Lib.Errors.Error
    {
        public UwtrocExpsou3Drgare()
        {
            // Both subclasses share this title.
            SpecialTitle = "UwtrocExpsou3Drgare";
        }

        public sealed override string No => "1774b and 1774c";

        public override string XmlMessage => "EXPSOU = 3 (deeper than the range of depth of the surrounding depth area)" +
                                    " and VALSOU is less than or within the depth range of the overlapping DRGARE.";

        public sealed override string XmlReference => "S-58, Ed. 6.1.0, checks 1774b and 1774c" +
                                    "\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.1.2";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Bathymetry;
    }
}
