/*
 * Checks whether the dataset's full coverage is a rectangle and, if not, reports the vertices that
 * break it. A valid hole-free polygon whose shell equals its envelope passes at once, and missing
 * or invalid coverage skips the check. Otherwise, each edge referenced by only one valid M_COVR
 * area is tested point by point against the coverage envelope. Coordinates lying on none of its
 * four bounding lines go into a CheckRectangular error, together with the owning features and the
 * formatted bounds.
 */
using NetTopologySuite.Geometries;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using System.Xml.Linq;

namespace S57Lib.S57DocumentAnalizer
{
    public class FullCoverageCheckRectangular : DocumentAnalizer
    {
        public FullCoverageCheckRectangular(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize()
        {
            if (S57Tree.FullCoverage == null || !S57Tree.FullCoverage.IsValid)
                return true;

            if (S57Tree.FullCoverage is Polygon polygon && IsRectangle(polygon))
            {
                return true;
            }

            // Flattens each M_COVR area into (pointer, owner) pairs, keeps the VE pointers and
            // groups them by NAME; an edge shared by two areas forms a group of two and is
            // dropped.
            List<IGrouping<NAME, (FSPT FSPT, S57Object OWNER)>> vertsSingle = S57Tree.S57Objects
                .Where(s => s is M_COVR)
                .Where(s => s.FRID.PRIM == PRIM.A)
                .Where(s => s.FRID.Geometry?.IsValid ?? false)
                .SelectMany(s => s.FRID.FSPTS, (s, f) => (FSPT: f, OWNER: s))
                .Where(a => a.FSPT.NAME.RCNM == RCNM.VE)
                .GroupBy(a => (a.FSPT.NAME))
                .Where(g => g.Count() == 1)
                .ToList();

            Envelope envelope = S57Tree.FullCoverage.EnvelopeInternal;

            foreach (var vert in vertsSingle)
            {
                VRID? vridsingl = S57Tree.VRIDS[vert.Key];
                VRID? foundVridSouthWest = null;
                List<FRID> fridRelatedObjects = new();
                List<VRID> vridRelatedObjects = new();

                foreach (var cordVert in S57Tree.VRIDS[vert.Key].Geometry.Coordinates)
                {
                    // The comparison is exact: with an envelope spanning X 0..10, a vertex at (0,
                    // 5) is skipped as lying on the box, while (3, 4) is reported.
                    if (cordVert.X == envelope.MinX ||
                        cordVert.X == envelope.MaxX ||
                        cordVert.Y == envelope.MinY ||
                        cordVert.Y == envelope.MaxY)
                        continue;

                    if (foundVridSouthWest == null)
                    {
                        // The first off-envelope coordinate becomes the error's main VRID; later
                        // ones go to VRIDRelatedObjects, which is set to null when nothing was
                        // added.
                        foundVridSouthWest = vridsingl.CloneForXml(cordVert);
                    }
                    else
                    {
                        vridRelatedObjects.Add(vridsingl.CloneForXml(cordVert));
                    }
                }

                if(foundVridSouthWest != null)
                {
                    fridRelatedObjects.AddRange(vert.Select(a => a.OWNER.FRID));
                    S57Tree.Errors.Add(new S57DocumentError.CheckRectangular() {
                        VRID = foundVridSouthWest,
                        FRIDRelatedObjects = fridRelatedObjects,
                        VRIDRelatedObjects = vridRelatedObjects.Any() ? vridRelatedObjects : null,
                        North = Coords.PosLatToString(envelope.MaxY),
                        South = Coords.PosLatToString(envelope.MinY),
                        West = Coords.PosLonToString(envelope.MinX),
                        East = Coords.PosLonToString(envelope.MaxX)
                    });
                }
            }

            return true;
        }

        private bool IsRectangle(Polygon g)
        {
            if (g.NumInteriorRings != 0)
                return false;

            if (g.Shell == null)
                return false;

            // For a hole-free polygon the shell can equal its envelope only when the shape is that
            // axis-aligned box; an L-shaped shell differs from its envelope and fails.
            return g.Envelope.EqualsTopologically(g.Shell);
        }
    }
}
