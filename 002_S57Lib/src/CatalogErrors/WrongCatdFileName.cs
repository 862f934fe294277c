using S57Lib.Errors;

namespace S57Lib.CatalogErrors
{
    /// <summary>
    /// Raised by CatalogAnalizers.CatdFileName: a file name in a CATD field does not conform to
    /// the naming rules of the exchange set.
    /// </summary>
    public class WrongCatdFileName : Error
    {
        public override string No => "0";
        public override string Descripton => "For each CATD field where the name in the FILE subfield is not an 8.3 name of the characters A-Z, 0-9 and _, or a cell file name is not of the form CCPXXXXX.EEE.";
        public override string Message => "File name in catalogue does not conform to the ENC Product Specification.";
        public override string XmlMessage => $"The file name {FileName} in the catalogue doesn't conform to the ENC Product Specification.";
        public override string XmlReference => "S-57 ENC Product Specification, Ed. 2.0 (file naming)\nS-57 Ed. 3.1, Part 3, CATD field";
        public override string Solution => "Amend the file name.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.ExchangeSet;
        public override Group Group => Group.Dataset_Entries;
        public string FileName { get; set; }
    }
}
