/*
 * Finding for a CATD entry whose FILE names no file in the exchange set. The fixed properties give
 * its texts, reference and solution, a critical severity, and the Dataset Entries group of the
 * Exchange Set category. The raiser sets FileName, which goes into XmlMessage.
 */
using S57Lib.Errors;

namespace S57Lib.CatalogErrors
{
    /// <summary>
    /// Raised by CatalogAnalizers.FileDoesntExist: a file named in a CATD field is not in the
    /// exchange set.
    /// </summary>
    public class CatdFileDoesntExist : Error
    {
        public override string No => "0";
        public override string Descripton => "For each CATD field where the file named in the FILE subfield is not present in the exchange set.";
        public override string Message => "File referenced in catalogue is not present in the exchange set.";
        /// <summary>
        /// Interpolation turns a null FileName into empty text, so an entry with no FILE reads
        /// "File  referenced".
        /// </summary>
        public override string XmlMessage => $"File {FileName} referenced in the catalogue doesn't exist.";
        public override string XmlReference => "S-57 Ed. 3.1, Part 3, CATD field";
        public override string Solution => "Add the file to the exchange set or remove its CATD field.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.ExchangeSet;
        public override Group Group => Group.Dataset_Entries;
        public string FileName { get; set; }
    }
}
