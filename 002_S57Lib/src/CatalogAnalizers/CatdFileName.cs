using S57Lib.CatalogErrors;
using System.Linq;
using System.Text.RegularExpressions;

namespace S57Lib.CatalogAnalizers
{
    /// <summary>
    /// Each directory and file name in FILE is an 8.3 name of A-Z, 0-9 and _. A cell
    /// file (extension 000 to 999) is named CCPXXXXX.EEE: producer code, navigational purpose 1 to
    /// 6, individual cell code (ENC Product Specification). The catalogue is CATALOG.031.
    /// </summary>
    public class CatdFileName : CatalogAnalizer
    {
        public CatdFileName(Catalog catalog) : base(catalog) { }

        public override bool Analize()
        {
            foreach (var catd in Catalog.CATDs)
            {
                var parts = (catd.FILE ?? string.Empty).Split('\\');
                var name = parts.Last();
                bool ok = parts.All(p => Regex.IsMatch(p, @"^[A-Z0-9_]{1,8}(\.[A-Z0-9_]{1,3})?$"));
                if (Regex.IsMatch(name, @"\.\d{3}$"))
                {
                    ok &= name == "CATALOG.031" || Regex.IsMatch(name, @"^[A-Z0-9]{2}[1-6][A-Z0-9_]{5}\.\d{3}$");
                }
                if (!ok)
                {
                    Catalog.Errors.Add(new WrongCatdFileName() { FileName = catd.FILE });
                }
            }
            return true;
        }
    }
}
