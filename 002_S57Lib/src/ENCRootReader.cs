/*
 * Loads an ENC exchange-set directory. It reads the catalog, then every base cell file with
 * extension .000 together with its numbered update files, and keeps each parsed S57Tree in
 * S57Trees under its file name. Extent-mismatch errors found in a tree are copied into the
 * catalog's error list. Each update's coverage envelope is compared with that of its base cell.
 */
using S57Lib.S57DocumentError;
using S57Lib.UpdateErrors;

namespace S57Lib
{
    /// <summary>
    /// Представляет файл обмена, полученный от гидрографического ведомства, в котором содержатся данные с исходными файлами отчета ENC.
    /// </summary>
    public class ENCRootReader
    {
        /// <summary>
        /// This object used to keep track of all media files in the same directory as ISO 8211 dataset.
        /// </summary>
        public readonly Dictionary<string, S57Tree> S57Trees = new();
        public readonly Catalog Catalog = new(true);
        private bool CatalogExist;

        public string Directory { get; private set; }
        public bool ReadDirectory(string dir)
        {
            var d0 = new DirectoryInfo(dir);
            if (!d0.Exists) return false;
            Directory = dir;
            // Catalog.ReadFile also returns true when CATALOG.031 is absent, with the absence
            // recorded as a catalog error.
            CatalogExist = Catalog.ReadFile(dir);
            var files = d0.GetFiles("*.000");
            foreach (FileInfo info in files)
            {
                // Only names with exactly one dot are treated as cells; for example "AB123456.000"
                // gives the stem "AB123456", which is used to build the update names.
                if (info.Name.Split('.').Length == 2)
                {
                    var str = info.Name.Split('.')[0];
                    S57Tree s57Tree0 = new();
                    // Trees get a reference to the catalog only when it was built with
                    // CheckCatdExtentsDontMatch set; updates reuse the same reference.
                    s57Tree0.Catalog = Catalog.CheckCatdExtentsDontMatch ? Catalog : null;
                    // A base cell that fails to read stops the whole directory scan with false,
                    // leaving any trees already loaded in S57Trees.
                    if (!s57Tree0.ReadFile(info.FullName)) return false;
                    if (Catalog != null)
                    {
                        // Only the first CatdExtentsDontMatch error of the tree is copied to the
                        // catalog.
                        var tmp = s57Tree0.Errors.FirstOrDefault(x => x is CatdExtentsDontMatch);
                        if(tmp!=null)
                        {
                            Catalog.Errors.Add(tmp);
                        }
                    }
                    S57Trees[info.Name] = s57Tree0;
                    int i = 1;
                    while (true)
                    {
                        // Update names are the stem plus a three-digit counter, so .001, .002 and
                        // so on are tried until the first number with no file. An update that
                        // fails to read is skipped, and the counter still advances.
                        string temp = str + "." + $"{i:D3}";
                        string p2 = System.IO.Path.Combine(dir, temp);
                        if (!new FileInfo(p2).Exists) break;
                        S57Tree s57Tree1 = new();
                        s57Tree1.Catalog = s57Tree0.Catalog;
                        if (s57Tree1.ReadFile(p2))
                        {
                            if (Catalog != null)
                            {
                                var tmp = s57Tree1.Errors.FirstOrDefault(x => x is CatdExtentsDontMatch);
                                if (tmp != null)
                                {
                                    Catalog.Errors.Add(tmp);
                                }
                            }
                            Check1024b(s57Tree0, s57Tree1);
                            S57Trees[temp] = s57Tree1;
                        }
                        i++;
                    }
                }
            }
            return true;
        }
        #region Update
        /// <summary>
        /// Хартфайл,конверт объекта по географическим координатам. То есть минимальные и максимальные хартфайла.
        /// </summary>Table 5b rule ENC1024a
        /// <param name="s57Tree0"></param>
        /// <param name="s57Tree"></param>
        private void Check1024b(S57Tree s57Tree0, S57Tree s57Tree)
        {
            // The comparison happens only when both base and update have a valid FullCoverage. A
            // differing envelope adds UpdateExtentsDontMatch to the update tree with both internal
            // envelopes.
            if (s57Tree0.FullCoverage?.IsValid??false)
            {
                if (s57Tree.FullCoverage?.IsValid??false)
                {
                    if (!s57Tree.FullCoverage.Envelope.Equals(s57Tree0.FullCoverage.Envelope))
                    {
                        s57Tree.Errors.Add(new UpdateExtentsDontMatch() { Envelope = s57Tree.FullCoverage.EnvelopeInternal, BaseEnvelope = s57Tree0.FullCoverage.EnvelopeInternal });
                    } 
                }
            }
        }
    #endregion
    }
}
