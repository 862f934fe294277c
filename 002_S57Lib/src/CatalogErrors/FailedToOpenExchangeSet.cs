using S57Lib.Errors;

namespace S57Lib.CatalogErrors
{
    /// <summary>
    /// The catalogue file of the exchange set in Directory could not be read to its end.
    /// </summary>
    public class FailedToOpenExchangeSet : Error
    {
        public override string No => "0";
        public override string Descripton => "For an exchange set whose catalogue file CATALOG.031 is not a readable ISO/IEC 8211 file.";
        public override string Message => "Catalogue file cannot be read.";
        public override string XmlMessage => $"Failed to open the exchange set {Directory}.";
        public override string XmlReference => "S-57 Ed. 3.1, Part 3, catalogue file";
        public override string Solution => "Amend the catalogue file CATALOG.031.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.ExchangeSet;
        public override Group Group => Group.Dataset_Entries;
        public string Directory { get; set; }
    }
}
