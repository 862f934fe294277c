/*
 * Reuses ReferencedFileName's per-number descriptions, messages and solutions, and replaces only
 * its check number and reference text.
 */
namespace S57Lib.S57ObjectError
{
    public class PictureFileExtNotTiff : ReferencedFileName
    {
        public override string No => "1011, 1015 and 1023";

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 1011, 1015 and 1023\nS-57 ENC Product Specification, Ed. 2.0, § 5.6.1, 5.6.2, 5.6.3 and 5.6.4\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.3 and 4.8.20";
    }
}
