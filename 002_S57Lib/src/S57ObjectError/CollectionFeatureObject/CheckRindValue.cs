/*
 * Describes the finding where a collection feature, or any feature it references, has a RIND
 * subfield other than 3 (peer). It is internal and constant apart from the title set in its
 * constructor.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.CollectionFeatureObject
{
    class CheckRindValue : Error
    {
        /// <summary>
        /// Each instance gets the title "NotPeerInCollection". Message and XmlMessage are identical
        /// strings, so the same wording is used in both outputs.
        /// </summary>
        public CheckRindValue() => SpecialTitle = "NotPeerInCollection";
        public override string No => "517e";
        public override string Descripton => "For each collection feature object where the RIND subfield is not 3 (peer) OR which references feature objects where the subfield RIND is Not equal to 3 (peer).";
        public override string Message => "Collection feature object which is peer, references non-peer feature objects.";
        public override string XmlMessage => "Collection feature object which is peer, references non-peer feature objects.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57, Ed. 3.1, Part 3 § 6.2\nS-57 ENC Product Specification, Ed. 2.0, § 3.9\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 15";
        public override string Solution => "Amend feature objects to peer.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Relationship;
    }
}
