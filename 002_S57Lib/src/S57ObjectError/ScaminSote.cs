/*
 * Describes the report for a Group 1 (Skin of the Earth) feature that carries SCAMIN. Every member
 * returns fixed text with Cat.C. Unlike ScaminMetadata, it is filed under Category.Attribute and
 * keeps the base ObjectsText.
 */
namespace S57Lib.S57ObjectError
{
    public class ScaminSote : Errors.Error
    {
        public override string No => "1554a";

        public override string Descripton => "For each Group 1 feature object where SCAMIN is Present.";

        public override string Message => "SCAMIN present for a Group 1 object.";

        public override string XmlMessage => "SCAMIN is present on a Skin of the Earth feature.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1554a\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.7";

        public override string Solution => "Remove SCAMIN.";

        public override Errors.Cat Cat => Errors.Cat.C;

        public override Errors.Category Category => Errors.Category.Attribute;
    }
}
