/*
 * Reports date or period attributes found on Group 1 features. XmlMessage is the only member that
 * varies, and it is rebuilt from AttributeNames each time it is read.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class SoteDate : Error
    {
        public override string No => "553";
        public override string Descripton => "For each Group 1 feature object where any of DATSTA, DATEND, PERSTA or PEREND is Present AND Known.";
        public override string Message => "Attributes DATSTA, DATEND, PERSTA or PEREND are encoded on Group 1 objects.";
        /// <summary>
        /// Internal, so only code in this assembly can fill it. Set it before XmlMessage is read;
        /// under C# concatenation a null value adds nothing to the sentence.
        /// </summary>
        internal string AttributeNames;
        public override string XmlMessage => "Skin of the Earth feature contains a value for " + AttributeNames + ".";
        public override string XmlReference => @"S-58, Ed. 6.1.0, check 553
S-57 ENC Product Specification, Ed. 2.0, § 3.10.1";
        public override string Solution => "Ensure edges on the extent of data coverage only reference one Group 1 object.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Attribute;
    }
}
