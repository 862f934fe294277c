/*
 * Describes the finding where a collection feature references the same peer feature more than
 * once. The class has no access modifier, so it is internal and can only be created inside this
 * library.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.CollectionFeatureObject
{
    class CheckDuplicatePeer : Error
    {
        /// <summary>
        /// SpecialTitle, inherited from Error, is set in the constructor, so every instance carries
        /// the "DuplicatePeer" title before any other member is read.
        /// </summary>
        public CheckDuplicatePeer() => SpecialTitle = "DuplicatePeer";
        public override string No => "517f";
        public override string Descripton => "For each collection feature object that references the same feature more than once.";
        public override string Message => "Collection feature object contains multiple references to the same feature object.";
        public override string XmlMessage => "Collection feature contains multiple references to the same peer feature.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57, Ed. 3.1, Part 3 § 6.2\nS-57 ENC Product Specification, Ed. 2.0, § 3.9\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 15";
        public override string Solution => "Remove duplicate reference.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Relationship;
    }
}
