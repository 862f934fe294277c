/*
 * Describes one case of check 1797: a point PRDARE without CATPRA, which the XmlMessage says will
 * not display in an ECDIS.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.PRDARE
{
    public class PrdareCatpraDoesNotDisplay : Error
    {
        /// <summary>
        /// No carries the suffix _d, while PdfNo keeps the bare number 1797 that also appears in
        /// XmlReference, so No and PdfNo differ for this check.
        /// </summary>
        public override string No => "1797_d";

        public override string PdfNo => "1797";

        /// <summary>
        /// Descripton and Message speak of the whole table of combinations, while XmlMessage names
        /// only the PRDARE case.
        /// </summary>
        public override string Descripton => "For each of the feature object class, geometry and attribute combinations in the table below.";

        public override string Message => "Object, geometry and attribute combinations which do not display in ECDIS.";

        public override string XmlMessage => "Point PRDARE without CATPRA will not display in an ECDIS.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1797\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.8.13";

        public override string Solution => "Remove objects which do not display in ECDIS or use alternative encoding.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Topology;
    }
}
