/*
 * Describes the report for a feature carrying an attribute that the ENC Product Specification
 * prohibits. The XML message names both the record and the offending attribute.
 */
namespace S57Lib.S57ObjectError
{
    public class ProhibitedAttributeCode : Errors.Error
    {
        public override string No => "511";

        public override string Descripton => "For each feature object where any of the attributes DUNITS, HUNITS, RECDAT, RECIND, SCAMAX, PUNITS or CATQUA is Present.";

        public override string Message => "Prohibited attributes have been encoded.";

        /// <summary>
        /// Prints FRID's RCNM as an integer, then RCID, then Attr as both its integer code and its
        /// enum name. Attr must be set first, or it prints the enum's zero default.
        /// </summary>
        public override string XmlMessage => string.Format("RCNM: {0}, RCID: {1}. ATTL code {2} ({3}) is not valid for the ENC Product Specification.", (int)S57Object.FRID.RCNM, S57Object.FRID.RCID, (int)Attr, Attr);


        public override string XmlReference => "S-58, Ed. 6.1.0, check 511\nS-57 ENC Product Specification, Ed. 2.0, § 3.5.3";

        public override string Solution => "Remove prohibited attributes.";

        public override Errors.Cat Cat => Errors.Cat.C;

        public override Errors.Category Category => Errors.Category.DataModel;

        internal S57Attribute.Attr Attr { get; set; }
    }
}
