using S57Lib.CatalogErrors;
using System.Text.RegularExpressions;

namespace S57Lib.CatalogAnalizers
{
    /// <summary>
    /// VOLM must be VnnXnn: V, the number of the volume, X, the total number of volumes.
    /// </summary>
    public class MediaVolumeName : CatalogAnalizer
    {
        public MediaVolumeName(Catalog catalog) : base(catalog) { }

        public override bool Analize()
        {
            foreach (var catd in Catalog.CATDs)
            {
                var m = Regex.Match(catd.VOLM ?? string.Empty, @"^V(\d\d)X(\d\d)$");
                if (!m.Success || int.Parse(m.Groups[1].Value) < 1 || int.Parse(m.Groups[1].Value) > int.Parse(m.Groups[2].Value))
                {
                    Catalog.Errors.Add(new WrongMediaVolumeName() { Volume = catd.VOLM, FileName = catd.FILE });
                }
            }
            return true;
        }
    }
}
