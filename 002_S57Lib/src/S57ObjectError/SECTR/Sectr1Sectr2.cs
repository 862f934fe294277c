/*
 * Abstract base for the sector-limit reports. It fixes No to 47 and supplies the shared
 * XmlMessage, reference, Cat and Category, while each subclass adds PdfNo and its own texts.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SECTR
{
    public abstract class Sectr1Sectr2 : Error
    {
        public override string No => "47";

        public override string XmlMessage => "Only one of SECTR1 and SECTR2 is encoded.";

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 47a and 47b";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.AidsToNavigation;

    }

    /// <summary>
    /// Variant 47c for equal limits. It overrides the shared XmlMessage with its own text and,
    /// unlike SECTR1 and SECTR2, sets no SpecialTitle.
    /// </summary>
    public class Sectr1Sectr2Equal : Sectr1Sectr2
    {
        public override string PdfNo => "47c";

        public override string XmlMessage => "SECTR1 and SECTR2 have the same value.";
        public override string Descripton =>
            "For each LIGHTS or RTPBCN " +
            "feature object where SECTR2 is notNull AND SECTR1 is Null OR is Equal to SECTR2. (0 and 360 must be treated as the same value.)";

        public override string Message => "SECTR1 not populated with a valid value, must not be the same as SECTR2.";

        public override string Solution => "Populate SECTR1 with a valid value.";
    }
}
