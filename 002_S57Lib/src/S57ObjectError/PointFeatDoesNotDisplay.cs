
/*
 * Describes the report for a point feature whose class, geometry and attribute combination does
 * not display in ECDIS. Every member returns fixed text or a fixed enum value.
 */
namespace S57Lib.S57ObjectError
{
    public class PointFeatDoesNotDisplay : Errors.Error
    {
        /// <summary>
        /// No carries the "_b" suffix, while PdfNo gives only the check number. The two identifiers
        /// therefore differ for this report.
        /// </summary>
        public override string No => "1797_b";
        public override string PdfNo => "1797";

        public override string Descripton => "For each of the feature object class, geometry and attribute combinations in the table below.";

        public override string Message => "Object, geometry and attribute combinations which do not display in ECDIS.";

        public override string XmlMessage => "Point feature will not display in an ECDIS.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1797\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.6.6.6, 4.7.7.1, 4.7.7.2, 4.8.3, 4.8.8, 4.8.10, 4.8.12 and 11.6.1";

        public override string Solution => "Remove objects which do not display in ECDIS or use alternative encoding.";

        public override Errors.Cat Cat => Errors.Cat.E;

        public override Errors.Category Category => Errors.Category.Topology;
    }
}
