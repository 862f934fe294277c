/*
 * Describes a catalogue data record that fails ISO/IEC 8211 parsing: the fixed overrides give a
 * critical severity, the exchange-set category and the dataset-entries group, and only XmlMessage
 * varies, by the record index x that the raiser sets.
 */
using S57Lib.Errors;

namespace S57Lib.CatalogErrors
{
    /// <summary>
    /// A data record of the catalogue file is not valid ISO/IEC 8211; x is its zero-based index.
    /// </summary>
    public class Iso8211CatalogRecord : Error
    {
        public override string No => "0";
        public override string Descripton => "For a catalogue file record which is not a valid ISO/IEC 8211 data record.";
        public override string Message => "Invalid ISO/IEC 8211 record in catalogue file.";
        /// <summary>
        /// x is read each time the message is built, so it has to be set before the error is
        /// reported.
        /// </summary>
        public override string XmlMessage => $"Record {x} of the catalogue file is not a valid ISO/IEC 8211 data record.";
        public override string XmlReference => "ISO/IEC 8211\nS-57 Ed. 3.1, Part 3, catalogue file";
        public override string Solution => "Amend the catalogue file CATALOG.031.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.ExchangeSet;
        public override Group Group => Group.Dataset_Entries;
        public int x { get; set; }
    }
}
