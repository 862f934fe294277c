/*
 * Reports a prohibited attribute on a given object class. ObjectName and AttributeName are public
 * fields that feed the description, message, XML text and solution, so those texts vary per
 * instance.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class AttributeProhibited : Error
    {
        public string ObjectName;
        public string AttributeName;
        /// <summary>
        /// No holds a name rather than a check number.
        /// </summary>
        public override string No => "AttributeProhibited";

        public override string Descripton => "For each " + ObjectName + " feature object where " + AttributeName + " is Present.";

        public override string Message => "Prohibited attribute " + AttributeName + " populated for a " + ObjectName + " object.";

        public override string XmlMessage => "Attribute " + AttributeName + " is prohibited for feature class " + ObjectName + ".";

        public override string XmlReference => "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0\nS-57 Supplement No. 3";

        public override string Solution => "Remove " + AttributeName + " from " + ObjectName + " object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;
    }
}
