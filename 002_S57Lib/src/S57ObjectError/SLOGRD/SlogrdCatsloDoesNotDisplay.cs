/*
 * Constant texts for the area-SLOGRD CATSLO case of check 1797, which covers object, geometry and
 * attribute combinations that an ECDIS does not display.
 */
namespace S57Lib.S57ObjectError.SLOGRD
{
    /// <summary>
    /// The file has no using directive, so Error, Cat and Category are reached through the Errors
    /// namespace prefix.
    /// </summary>
    public class SlogrdCatsloDoesNotDisplay : Errors.Error
    {
        /// <summary>
        /// No carries a _c suffix while PdfNo keeps the bare 1797, so this report has its own
        /// identifier but points at the shared check.
        /// </summary>
        public override string No => "1797_c";

        public override string PdfNo => "1797";
        public override string Descripton => "For each of the feature object class, geometry and attribute combinations in the table below.";

        public override string Message => "Object, geometry and attribute combinations which do not display in ECDIS.";

        public override string XmlMessage => "Area SLOGRD with incorrect encoding of CATSLO will not display in an ECDIS.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1797" + "\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.4";

        public override string Solution => "Remove objects which do not display in ECDIS or use alternative encoding.";

        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
