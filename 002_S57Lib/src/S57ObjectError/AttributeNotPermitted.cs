/*
 * Reports check 547, an attribute that is not allowed on a feature's object class. It names the
 * attribute from AttrName and the class from S57Object.ClassName().
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>
    /// No. 547.
    /// </summary>
    public class AttributeNotPermitted : Error
    {
        public override string No => "547";

        public override string Descripton => "For each feature object which contains attributes outside the list of permissible attributes for the feature object as defined in the Object Catalogue and S-57 Supplement No.3.";

        public override string Message => "Attribute not permitted on feature object class.";

        /// <summary>
        /// Both names are read each time the property is requested, not when the error is created.
        /// A null AttrName concatenates as empty text.
        /// </summary>
        public override string XmlMessage => "Attribute " + AttrName + " is not permitted for feature class " + S57Object.ClassName() + ".";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 547\nS-57 ENC Product Specification, Ed. 2.0, § 3.2\nS-57 Supplement No. 3, ch. 2";

        public override string Solution => "Remove attribute.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;

        public override string ObjectsText => string.Empty;
        public string AttrName { get; set; }
    }
}
