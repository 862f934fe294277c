/*
 * Describes the finding where a collection feature references fewer than two feature objects. Like
 * the other collection checks it is internal, and its constructor tags each instance with a title.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.CollectionFeatureObject
{
    class CheckObjectQuantity : Error
    {
        /// <summary>
        /// The constructor sets the title "LessThanTwoPeers", so code that reads SpecialTitle can
        /// identify this finding without comparing the No string "517a".
        /// </summary>
        public CheckObjectQuantity() => SpecialTitle = "LessThanTwoPeers";
        public override string No => "517a";
        public override string Descripton => "For each collection feature object which does not reference at least two feature objects.";
        public override string Message => "Collection feature object does not reference at least two feature objects.";
        public override string XmlMessage => "Collection feature references less than two peers.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57, Ed. 3.1, Part 3 § 6.2\nS-57 ENC Product Specification, Ed. 2.0, § 3.9\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 15";
        public override string Solution => "Remove collection feature object or ensure that it references at least two feature objects.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Relationship;
    }
}
