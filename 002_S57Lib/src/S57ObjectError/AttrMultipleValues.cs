/*
 * Reports check 1679, a non-list attribute that carries more than one value. The caller fills Attr
 * and Value after construction, and XmlMessage reads them each time it is requested.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;

namespace S57Lib.S57ObjectError
{
    public class AttrMultipleValues : Error
    {
        public override string No => "1679";

        public override string Descripton => "For each feature object where attributes of types enumerated ('E'), float ('F'), integer ('I') or code string ('A') have more than one value.";

        public override string Message => "More than one value present for attributes of the following types; enumerated ('E'), float ('F'), integer ('I') or code string ('A').";

        /// <summary>
        /// Unset properties come out as empty text, because string.Format writes null arguments as
        /// empty.
        /// </summary>
        public override string XmlMessage => string.Format("Non-list attribute {0} contains multiple values, \"{1}\".", Attr, Value);

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1679\nS-57 Appendix A, ch. 2 § 2.1";

        public override string Solution => "Remove unnecessary attribute values.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.Attribute;

        public Attr Attr { get; set; }
        public string Value { get; set; }
    }
}
