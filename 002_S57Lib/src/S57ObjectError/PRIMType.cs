/*
 * Describes the report for a feature whose geometric primitive is not allowed for its object
 * class. Most members return fixed text, but XmlMessage is built from the attached S57Object.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class PRIMType : Errors.Error
    {
        public PRIMType()
        {
            // SpecialTitle is set in the constructor, so each new instance carries it before any
            // other member is read.
            SpecialTitle = "InvalidFeatureGeom";
        }

        public override string No => "20a";

        public override string Descripton => "For each feature object where a geometric primitive is not one of those permitted.";

        public override string Message => "Geometric primitive of this type is not permitted for this object class.";


        public override string Solution => "Use alternative geometric primitive or alternative object class as required.";

        public override Errors.Cat Cat => Errors.Cat.C;

        /// <summary>
        /// Rebuilt on every read from S57Object's class name and FRID primitive string, so
        /// S57Object has to be assigned before the message is requested.
        /// </summary>
        public override string XmlMessage => S57Object.ClassName() + " must not be of geometry type " + S57Object.FRID.getPrimString() + ".";

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 20a and 517c\nS-57, Ed. 3.1, Part 3 § 3.9, 4.2.1 and 6.2\nS-57 ENC Product Specification, Ed. 2.0, § 3.3 and 3.9\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 15\nS-57 Supplement No. 3, ch. 3 § 3.3";

        public override Errors.Category Category => Errors.Category.DataModel;

        public override int MaxVldNum => 200;
    }
}
