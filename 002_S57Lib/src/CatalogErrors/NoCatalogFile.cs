/*
 * Finding for an exchange set without CATALOG.031. Every property is fixed, so the message is the
 * same for every exchange set. It is critical and falls in the Dataset Entries group of the
 * Exchange Set category.
 */
using S57Lib.Errors;

namespace S57Lib.CatalogErrors
{
    /// <summary>
    /// The exchange set has no catalogue file CATALOG.031; the cell files are still read.
    /// </summary>
    public class NoCatalogFile : Error
    {
        public override string No => "0";
        public override string Descripton => "For an exchange set which does not contain the catalogue file CATALOG.031.";
        public override string Message => "Catalogue file CATALOG.031 is missing.";
        public override string XmlMessage => "The exchange set doesn't contain the catalogue file CATALOG.031.";
        public override string XmlReference => "S-57 ENC Product Specification, Ed. 2.0 (exchange set, catalogue file)";
        public override string Solution => "Add the catalogue file CATALOG.031 to the exchange set.";
        /// <summary>
        /// Critical even though reading goes on, as the class comment says the cell files are still
        /// read.
        /// </summary>
        public override Cat Cat => Cat.C;
        public override Category Category => Category.ExchangeSet;
        public override Group Group => Group.Dataset_Entries;
    }
}
