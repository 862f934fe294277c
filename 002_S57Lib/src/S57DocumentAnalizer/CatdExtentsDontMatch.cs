using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// Reports when the rectangle stated for this file in the catalogue CATD record differs from
    /// the bounding box of the file's own coverage.
    /// </summary>
    public class CatdExtentsDontMatch : DocumentAnalizer
    {
        public CatdExtentsDontMatch(S57Tree s57Tree) : base(s57Tree) { }

        /// <summary>
        /// Always returns true. Every case that cannot be checked exits without an error, and a
        /// mismatch is only added to S57Tree.Errors.
        /// </summary>
        public override bool Analize()
        {
            // CATD & MxxCoverage extent comparision for normal udates or base files (not incremental updates)
            // if we have a Catalog object ...
            if (S57Tree.Catalog == null)
            {
                return true;
            }

            // we get the index of the catalog CATD from the name of the file 
            int catdIndex = S57Tree.Catalog.CATDs.FindIndex(x => x.FILE == S57Tree.fileInfo.Name);
            // The CATD is found by comparing file names exactly, so a file that is not listed is
            // skipped.
            if (catdIndex < 0)
            {
                return true;
            }

            // Read the CATD
            CATD catd = S57Tree.Catalog.CATDs[catdIndex];

            // if don't any of the limits, we cannot proceed
            if (!catd.SLAT.HasValue || !catd.WLON.HasValue || !catd.NLAT.HasValue || !catd.ELON.HasValue)
            {
                return true;
            }

            // NTS coordinates are (x, y), which means longitude comes first and latitude second.
            Coordinate sw = new Coordinate(catd.WLON.Value, catd.SLAT.Value);
            Coordinate ne = new Coordinate(catd.ELON.Value, catd.NLAT.Value);

            // A missing or invalid coverage gives no reliable extent to compare with, so the check
            // is skipped.
            if (!(S57Tree.FullCoverage?.IsValid ?? false))
            {
                return true;
            }

            // if is not an update, we `want MxxCoverage to be rectangular (up to 2 vertices) in an UPDATE the rule don't applies
            if (!S57Tree.IsUpdate && !S57Tree.FullCoverage.Equals(S57Tree.FullCoverage.Envelope))
            {
                return true;
            }

            // Envelope normalises the corner order, so a CATD with WLON greater than ELON still
            // produces a box. The comparison is exact equality of doubles, with no tolerance.
            Envelope catdEnvelope = new Envelope(sw, ne);

            // ReSharper disable once PossibleNullReferenceException
            if (!S57Tree.FullCoverage.EnvelopeInternal.Equals(catdEnvelope))
            {
                S57Tree.Errors.Add(new S57DocumentError.CatdExtentsDontMatch()
                {
                    Envelope = catdEnvelope,
                    MEnvelope = S57Tree.FullCoverage.EnvelopeInternal,
                    FileName = S57Tree.fileInfo.Name
                });
            }

            return true;
        }
    }
}
