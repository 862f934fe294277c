/*
 * Describes the error for an attribute code that appears more than once on a feature object. It
 * keeps the repeated code. It renders the code as a number for ObjectsText and as the enum value,
 * together with the record's RCNM and RCID, for XmlMessage.
 */
using S57Lib.Object.Spatial;

namespace S57Lib.Object.FeatureError
{
    public class AttributeCodeRepeated : Errors.Error
    {
        public AttributeCodeRepeated(S57Attribute.Attr attr)
        {
            Attr = attr;
        }
        private AttributeCodeRepeated()
        {
        }

        public readonly S57Attribute.Attr Attr;
        public override string No => "8";
        public override string Descripton => "For each feature object where an attribute code is repeated.";
        public override string Message => "Duplicate attribute code on an object.";
        public override string Solution => "Remove or amend duplicate attribute code.";
        public override Errors.Cat Cat => Errors.Cat.C;
        /// <summary>
        /// The cast gives the raw numeric code, while XmlMessage prints Attr through default enum
        /// formatting, which uses the member name when one is defined.
        /// </summary>
        public override string ObjectsText => $"{(int)Attr}";
        /// <summary>
        /// FRID is not declared in this class, and its RCNM is cast to int so the record name
        /// appears as a number.
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)FRID.RCNM}, RCID: {FRID.RCID}. Attribute code {Attr} is repeated for subfield ATTF/ATTL.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 8\nS-57, Ed. 3.1, Part 3 § 4.4, 4.5 and 5.1.2";
        public override Errors.Category Category => Errors.Category.DataModel;
        /// <summary>
        /// Overrides IsCompareable to false. The other error types shown leave this member to the
        /// base class.
        /// </summary>
        public override bool IsCompareable => false;
    }
}
