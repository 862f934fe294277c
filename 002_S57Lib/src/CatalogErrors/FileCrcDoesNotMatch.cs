/*
 * Finding for a file whose computed CRC-32 differs from its CATD entry's CRCS. It carries the file
 * name and both values into XmlMessage, with a critical severity in the Dataset Entries group.
 */
using S57Lib.Errors;

namespace S57Lib.CatalogErrors
{
    /// <summary>
    /// Raised by CatalogAnalizers.CrcDoesNotMatch: the CRC-32 of a file differs from the CRCS
    /// subfield of its CATD field.
    /// </summary>
    public class FileCrcDoesNotMatch : Error
    {
        public override string No => "0";
        public override string Descripton => "For each CATD field where the CRC-32 computed for the file named in FILE is not equal to the CRCS subfield.";
        public override string Message => "CRC in catalogue does not match the file.";
        /// <summary>
        /// Crc keeps the CRCS text as stored, spaces included; ComputedCrc is the computed value as
        /// eight upper-case hexadecimal digits.
        /// </summary>
        public override string XmlMessage => $"The CRC {Crc} of file {FileName} in the catalogue doesn't match the computed CRC {ComputedCrc}.";
        /// <summary>
        /// The reference holds two lines joined by "\n".
        /// </summary>
        public override string XmlReference => "S-57 ENC Product Specification, Ed. 2.0 (CRC)\nS-57 Ed. 3.1, Part 3, CATD field";
        public override string Solution => "Amend the CRCS subfield or replace the corrupted file.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.ExchangeSet;
        public override Group Group => Group.Dataset_Entries;
        public string FileName { get; set; }
        public string Crc { get; set; }
        public string ComputedCrc { get; set; }
    }
}
