/*
 * Scans every vector record with RCNM VE for neighbouring coordinates that coincide in 2D. Each
 * affected record gets one DuplicateVerticesInEdges error in S57Tree.Errors, listing each repeat
 * as a copy of the record placed at that coordinate. A record whose geometry is a single point is
 * also reported as DegenerateCurve, and Analize returns true whatever it finds.
 */
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError;

namespace S57Lib.S57DocumentAnalizer
{
    public class DuplicateVerticesInEdgesAnalizer : DocumentAnalizer
    {
        public DuplicateVerticesInEdgesAnalizer(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize()
        {
            var vridVadgesWithDPs = S57Tree.VRIDS.Values.Where(v => v.RCNM == Object.RCNM.VE);

            foreach (var vrid in vridVadgesWithDPs)
            {
                List<VRID> duplicateVertices = new List<VRID>();

                var geometryEdge = vrid.Geometry as NetTopologySuite.Geometries.LineString;
                if (geometryEdge != null)
                {
                    // The loop stops one short of the end so i + 1 stays in range; coordinates A,
                    // A, A, B give two entries at A, one for each equal pair.
                    for (int i = 0; i < geometryEdge.Coordinates.Count() - 1; i++)
                    {
                        if (geometryEdge.Coordinates[i].Equals2D(geometryEdge.Coordinates[i + 1]))
                        {
                            duplicateVertices.Add(vrid.CloneForXml(geometryEdge.Coordinates[i]));
                            // The break leaves only the coordinate loop, so the record still gets
                            // its error with the ten entries collected so far.
                            if (duplicateVertices.Count >= 10)
                            {
                                break;// not more than 10
                            }
                        }
                    }
                }
                else
                {
                    var geometryPoint = vrid.Geometry as NetTopologySuite.Geometries.Point;
                    if (geometryPoint != null)
                    {
                        // A point-geometry record therefore ends up in both DegenerateCurve and
                        // DuplicateVerticesInEdges.
                        duplicateVertices.Add(vrid.CloneForXml(geometryPoint.Coordinate));
                        S57Tree.Errors.Add(new S57DocumentError.EmptyRef.DegenerateCurve() { VRID = vrid });
                    }
                }
                if (duplicateVertices.Any())
                {
                    S57Tree.Errors.Add(new S57DocumentError.DuplicateVerticesInEdges() { VRIDS = new (vrid, duplicateVertices) });
                }
            }
            return true;
        }
    }
}
