/*
 * Describes the report for a meta object that carries SCAMIN. Every member returns fixed text,
 * with Cat.C and Category.Metadata.
 */
namespace S57Lib.S57ObjectError
{
    public class ScaminMetadata : Errors.Error
    {
        public override string No => "1554b";

        public override string Descripton => "For each meta object where SCAMIN is Present.";

        public override string Message => "SCAMIN present for a meta object.";

        public override string XmlMessage => "SCAMIN is present on a metafeature.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1554b\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.7";

        public override string Solution => "Remove SCAMIN.";

        public override Errors.Cat Cat => Errors.Cat.C;

        public override Errors.Category Category => Errors.Category.Metadata;

        /// <summary>
        /// Overridden to an empty string, so no object text is attached to this report.
        /// </summary>
        public override string ObjectsText => string.Empty;
    }
}
