/*
 * Checks the records that Group1 features point at but no coverage (CATCOV1) feature does. Group1
 * pointers are grouped by target name, together with their orientation and the owner's FRID name.
 * Targets missing from VRIDS are skipped, and the rest are judged by how many Group1 pointers
 * reach them.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    public class SoteNoDataLimit : DocumentAnalizer
    {
        public SoteNoDataLimit(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {
            // No RCNM filter is applied to these pointers; targets without a VRIDS entry are
            // dropped later, in the loop.
            var soteEdges = S57Tree.Group1
                .Where(s => s.FRID.Errors.FirstOrDefault(e => e is Object.FeatureError.NoFeatureGeom) == null)
                .SelectMany(s => s.FRID.FSPTS, (s, f) => new {NAME = f.NAME, ORNT = f.ORNT, FSPT = new Object.NAME{ RCNM = s.FRID.RCNM, RCID = s.FRID.RCID }, S57Object = s})
                .GroupBy(a => a.NAME)
                .ToList();

            var edgeNodes = S57Tree.CATCOV1
                .Where(s => s.FRID.Errors.FirstOrDefault(e => e is Object.FeatureError.NoFeatureGeom) == null)
                .SelectMany(s => s.FRID.FSPTS, (s, f) => f.NAME)
                .Distinct().ToList();


            foreach (var soteEdge in soteEdges)
            {
                if (edgeNodes.Contains(soteEdge.Key))
                    continue;

                if (!S57Tree.VRIDS.ContainsKey(soteEdge.Key))
                    continue;

                var soteEdgeList = soteEdge.ToList();

                // A single pointer means only one Group1 feature touches a record that does not
                // lie on the coverage limit.
                if (soteEdgeList.Count() == 1)
                {
                    S57Tree.Errors.Add(new S57DocumentError.SoteNoDataLimit()
                    {
                        VRID = S57Tree.VRIDS[soteEdge.Key],
                        RelatedObjects = new List<S57Object>() { soteEdgeList[0].S57Object }
                    });
                    continue;
                }

                if (soteEdgeList.Count() == 2)
                {
                    // The two pointers' owner names are compared with ==. When they match, only
                    // the first owner is reported.
                    if (soteEdgeList[0].FSPT == soteEdgeList[1].FSPT)
                    {
                        S57Tree.Errors.Add(new S57DocumentError.SoteNoDataLimit()
                        {
                            VRID = S57Tree.VRIDS[soteEdge.Key],
                            RelatedObjects = new List<S57Object>() { soteEdgeList[0].S57Object }
                        });
                        continue;
                    }

                    // Two pointers are accepted only as one forward and one reverse, in either
                    // order. For example, F then R passes, while F,F or R,R adds an error listing
                    // both owners.
                    if (soteEdgeList[0].ORNT != Object.ORNT.F || soteEdgeList[1].ORNT != Object.ORNT.R)
                    {
                        if (soteEdgeList[0].ORNT != Object.ORNT.R || soteEdgeList[1].ORNT != Object.ORNT.F)
                        {
                            S57Tree.Errors.Add(new S57DocumentError.SoteNoDataLimit()
                            {
                                VRID = S57Tree.VRIDS[soteEdge.Key],
                                RelatedObjects = soteEdgeList.Select(a => a.S57Object).ToList()
                            });
                        }
                        continue;
                    }
                    continue;
                }

                // Three or more pointers to one record always add an error listing every owner.
                S57Tree.Errors.Add(new S57DocumentError.SoteNoDataLimit()
                {
                    VRID = S57Tree.VRIDS[soteEdge.Key],
                    RelatedObjects = soteEdgeList.Select(a => a.S57Object).ToList()
                });
            }
            return true;
        }
    }
}
