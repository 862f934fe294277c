/*
 * Describes the finding where a collection feature references itself, which forms a relationship
 * loop. It is the only collection check here that also overrides XmlReferenceNew, so it has two
 * reference texts.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.CollectionFeatureObject
{
    class CheckReferenceItself : Error
    {
        public CheckReferenceItself() => SpecialTitle = "RelationshipLoop";
        public override string No => "517b";
        public override string Descripton => "For each collection feature object which references itself.";
        public override string Message => "Collection feature object references itself.";
        public override string XmlMessage => "Features are part of a referential relationship loop.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, checks 72 and {No}\nS-57, Ed. 3.1, Part 3 § 6.2\nS-57 ENC Product Specification, Ed. 2.0, § 3.9\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 15";
        /// <summary>
        /// XmlReferenceNew gives an alternative reference that lists checks 72a and 72b in place of
        /// 72. Both references append No, so editing No changes both texts.
        /// </summary>
        public override string XmlReferenceNew => $"S-58, Ed. 7.0.0, checks 72a, 72b and {No}\nS-57, Ed. 3.1, Part 3 § 6.2\nS-57 ENC Product Specification, Ed. 2.0, § 3.9\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 15";
        public override string Solution => "Remove circular reference.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Relationship;
    }
}
