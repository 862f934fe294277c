using S57Lib.CatalogErrors;
using System.IO;

namespace S57Lib.CatalogAnalizers
{
    /// <summary>
    /// Every file named in a CATD field must be present in the exchange set.
    /// </summary>
    public class FileDoesntExist : CatalogAnalizer
    {
        public FileDoesntExist(Catalog catalog) : base(catalog) { }

        public override bool Analize()
        {
            foreach (var catd in Catalog.CATDs)
            {
                if (string.IsNullOrEmpty(catd.FILE) || !File.Exists(FullPath(catd)))
                {
                    Catalog.Errors.Add(new CatdFileDoesntExist() { FileName = catd.FILE });
                }
            }
            return true;
        }
    }
}
