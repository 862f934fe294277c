
/*
 * Describes the report for a feature missing a mandatory attribute. It keeps the class and
 * attribute names given to the constructor and uses them in ObjectsText and in the default XML
 * message.
 */
namespace S57Lib.S57ObjectError
{
    public class RequiredField : Errors.Error
    {
        public readonly string ClassName;

        public readonly string FieldName;

        public RequiredField(string className, string fieldName)
        {
            ClassName = className;
            FieldName = fieldName;
        }

        /// <summary>
        /// Leaves both names null. ObjectsText then reads as a single space, and the default
        /// message has empty gaps where the names go.
        /// </summary>
        public RequiredField()
        {
        }

        public override string No => "507";

        public override string Descripton => "If any mandatory attributes are not Present.";

        public override string Message => "Mandatory attributes are not encoded.";

        public override string Solution => "Populate mandatory attributes (If unknown encode attribute with empty value).";

        public override Errors.Cat Cat => Errors.Cat.C;

        public override string ObjectsText => ClassName + " " + FieldName;

        /// <summary>
        /// Any non-null SpecialXmlMessage replaces the default, even an empty string.
        /// </summary>
        public override string XmlMessage => SpecialXmlMessage ?? DefaultXmlMessage;

        public override string XmlReference => "S-58, Ed. 6.1.0, check 507\nS-57 ENC Product Specification, Ed. 2.0, § 3.5.2\nS-57 Supplement No. 3, ch. 4 § 3.5.2.1";

        public override Errors.Category Category => Errors.Category.Attribute;

        public string SpecialXmlMessage { get; set; }
        /// <summary>
        /// Built from the two readonly names, which only the constructor can set.
        /// </summary>
        private string DefaultXmlMessage => "Mandatory attribute " + FieldName + " is missing from feature class " + ClassName + ".";
    }
}
