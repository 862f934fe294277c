/*
 * Describes the incorrect-data-order error. Its XML message is supplied whole by the caller
 * through SpecialXmlMessage rather than composed here.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    public class DataOrder : Error
    {
        public override string No => "555";
        public override string Descripton => "If the order of the data in a base or update file is not correct, except for when: 1. Isolated nodes (SG2D) are listed before isolated nodes (SG3D) OR 2. Connected nodes are listed before isolated nodes (SG3D) OR 3. Connected nodes are listed before isolated nodes (SG2D) OR 4. Geo features are listed before Meta features.";
        public override string Message => "Incorrect data order.";
        /// <summary>
        /// Stays null until set, and in that case XmlMessage also returns null.
        /// </summary>
        public string SpecialXmlMessage { get; set; }
        public override string XmlMessage => SpecialXmlMessage;
        public override string XmlReference => "S-58, Ed. 6.1.0, check 555\nS-57 ENC Product Specification, Ed. 2.0, § 6.1.1";
        /// <summary>
        /// Ed. 7.0.0 reference, where check 555 is split into 555a and 555b.
        /// </summary>
        public override string XmlReferenceNew => "S-58, Ed. 7.0.0, check 555a and 555b\nS-57 ENC Product Specification, Ed. 2.0, § 6.1.1";
        public override string Solution => "Amend data order.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.DataModel;
    }
}
