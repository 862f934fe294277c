using S57Lib.CatalogErrors;
using System;
using System.IO;
using System.IO.Hashing;

namespace S57Lib.CatalogAnalizers
{
    /// <summary>
    /// CRCS holds the CRC-32 of the file as eight hexadecimal characters. A CATD without CRCS (the
    /// catalogue itself) and a missing file are not checked here.
    /// </summary>
    public class CrcDoesNotMatch : CatalogAnalizer
    {
        public CrcDoesNotMatch(Catalog catalog) : base(catalog) { }

        public override bool Analize()
        {
            foreach (var catd in Catalog.CATDs)
            {
                if (string.IsNullOrEmpty(catd.CRCS) || string.IsNullOrEmpty(catd.FILE)) continue;
                var path = FullPath(catd);
                if (!File.Exists(path)) continue;
                var crc = $"{Crc32.HashToUInt32(File.ReadAllBytes(path)):X8}";
                if (!string.Equals(crc, catd.CRCS.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    Catalog.Errors.Add(new FileCrcDoesNotMatch() { FileName = catd.FILE, Crc = catd.CRCS, ComputedCrc = crc });
                }
            }
            return true;
        }
    }
}
