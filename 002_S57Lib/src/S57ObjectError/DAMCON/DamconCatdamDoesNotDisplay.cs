/*
 * Describes the finding where a point DAMCON with CATDAM other than 3 (flood barrage) would not be
 * displayed in ECDIS. It keeps its own identifier apart from the number used in the reference.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.DAMCON
{
    public class DamconCatdamDoesNotDisplay : Error
    {
        public override string No => "1797_a";
        /// <summary>
        /// No is "1797_a" while PdfNo is "1797"; XmlReference interpolates PdfNo, so the "_a"
        /// suffix never appears in the reference text.
        /// </summary>
        public override string PdfNo => "1797";
        public override string Descripton => "For each of the feature object class, geometry and attribute combinations in the table below.";
        public override string Message => "Object, geometry and attribute combinations which do not display in ECDIS.";
        public override string XmlMessage => "Point DAMCON with CATDAM not equal to 3 (flood barrage) will not display in an ECDIS.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {PdfNo}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.8.5";
        public override string Solution => "Remove objects which do not display in ECDIS or use alternative encoding.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
