using S57Lib.Object;

namespace S57Lib.CatalogAnalizers
{
    /// <summary>
    /// A check over the CATD fields of a catalogue; findings go to Catalog.Errors.
    /// </summary>
    public abstract class CatalogAnalizer : IAnalizer
    {
        protected readonly Catalog Catalog;

        public abstract bool Analize();

        public CatalogAnalizer(Catalog catalog)
        {
            Catalog = catalog;
        }

        /// <summary>
        /// FILE holds a path relative to the exchange-set root with "\" as separator (S-57 Part 3).
        /// </summary>
        protected string FullPath(CATD catd) =>
            System.IO.Path.Combine(Catalog.Directory, catd.FILE.Replace('\\', System.IO.Path.DirectorySeparatorChar));
    }
}
