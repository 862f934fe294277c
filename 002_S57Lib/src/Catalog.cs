/*
 * Reads the CATALOG.031 file of an exchange-set directory as ISO 8211. The descriptive record goes
 * into Ddr first, then each data record is read and every CATD field is collected into CATDs.
 * Problems are recorded in Errors rather than thrown, except for an unexpected field, which raises
 * InvalidDataException. Once the whole file has been read, Analize runs the analysers registered
 * by CreateAnalizers against the loaded entries.
 */
using S57Lib.CatalogAnalizers;
using S57Lib.CatalogErrors;
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Types;
using System.Collections.Concurrent;

namespace S57Lib
{
    /// <summary>
    /// Представляет файл обмена, полученный от гидрографического ведомства, в котором содержатся данные с исходными файлами отчета ENC.
    /// </summary>
    public class Catalog : IAnalized
    {
        /// <summary>
        /// ENCRootReader reads this flag to decide whether each dataset tree is linked to this
        /// catalog.
        /// </summary>
        public Catalog(bool checkCatdExtentsDontMatch = true) => CheckCatdExtentsDontMatch = checkCatdExtentsDontMatch;
        public readonly bool CheckCatdExtentsDontMatch;
        public List<CATD> CATDs = new();
        public Ddr Ddr { get; set; }
        public FileInfo FileInfo { get; private set; }
        public string Directory { get; private set; }
        public bool ReadFile(string dir)
        {
            Directory = dir;
            var path = System.IO.Path.Combine(dir, "CATALOG.031");
            if (!File.Exists(path))
            {
                Errors.Add(new NoCatalogFile());
                // A missing catalog is reported as an error, but the method still returns true, so
                // the caller goes on to read the datasets.
                return true;
            }
            FileInfo = new(path);
            if (!FileInfo.Exists) return false;
            using (FileStream fs = File.OpenRead(path))
            {
                using (BinaryReader reader = new(fs))
                {
                    Ddr = new(0, 0);
                    if (!Ddr.Read(reader)) { Errors.Add(new FailedToOpenExchangeSet() { Directory = this.Directory }); return false; }
                    int x = 0;
                    // Records are read until the stream position reaches the end; x counts records
                    // from zero for error reporting.
                    while (fs.Position != fs.Length)
                    {
                        Dr dr = new(0, 0);
                        try
                        {
                            // A record that fails to read, or throws while reading, ends parsing
                            // with errors and a true result, and Analize is not run in that case.
                            if (!dr.Read(reader))
                            {
                                Errors.Add(new FailedToOpenExchangeSet() { Directory = this.Directory });
                                return true;
                            }
                        }
                        catch
                        {
                            Errors.Add(new Iso8211CatalogRecord() { x = x });
                            Errors.Add(new FailedToOpenExchangeSet() { Directory = this.Directory });
                            return true;
                        }
                        foreach (KeyValuePair<string, byte[]> pair in dr.fields)
                        {
                            var ie = new ArrayIEnumerator(pair.Value);
                            switch (pair.Key)
                            {
                                case "0001":
                                    break;
                                case "CATD":
                                    CATDs.Add(new(ie));
                                    break;
                                // Any field besides the record identifier "0001" and CATD aborts
                                // reading with an exception that is not caught in this method.
                                default:
                                    throw new InvalidDataException($"Unexpected field {pair.Key} in catalog record.");
                            }
                        }
                        x++;
                    }

                }
            }
            Analize();
            return true;
        }
        protected override void CreateAnalizers()
        {
            Analizers.Add(new MediaVolumeName(this));
            Analizers.Add(new CrcDoesNotMatch(this));
            Analizers.Add(new FileDoesntExist(this));
            Analizers.Add(new CatdFileName(this));
        }
    }
}
