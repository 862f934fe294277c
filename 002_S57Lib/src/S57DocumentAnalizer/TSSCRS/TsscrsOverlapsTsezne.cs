/*
 * For each valid area TSSCRS, finds the valid area TSEZNEs that it contains, lies within, or
 * partly overlaps, using NetTopologySuite predicates on the feature geometries. Containment in
 * either direction adds only the TSEZNE record. A partial overlap also adds the TSSCRS records
 * that GeometryPartOfArea returns for the intersection. One error per TSSCRS holds its own FRID
 * and the collected FRIDs.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57DocumentError;
using S57Lib.S57DocumentError.TSSCRS;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57DocumentAnalizer.TSSCRS_NS
{
    public class TsscrsOverlapsTsezne : DocumentAnalizer
    {
        public TsscrsOverlapsTsezne(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            var tsezne = S57Tree.S57Objects.Where(s => s is TSEZNE).Where(s => s.FRID.PRIM == Object.Feature.PRIM.A).Where(g => g.FRID.Geometry?.IsValid ?? false).ToList();

            foreach (var tsscrs in S57Tree.S57Objects.Where(s => s is S57Objects.TSSCRS).Where(s => s.FRID.PRIM == Object.Feature.PRIM.A).Where(g => g.FRID.Geometry?.IsValid ?? false).ToList())
            {
                var frids = new List<FRID>();

                foreach (var tezn in tsezne)
                {
                    // Covers the case where either shape encloses the other. The continue skips
                    // the overlap step, so no part records are added for an enclosed pair.
                    if (tsscrs.FRID.Geometry.Contains(tezn.FRID.Geometry) || tsscrs.FRID.Geometry.Within(tezn.FRID.Geometry))
                    {
                        frids.Add(tezn.FRID);
                        continue;
                    }

                    if (tsscrs.FRID.Geometry.Overlaps(tezn.FRID.Geometry))
                    {
                        Geometry inetsck = tsscrs.FRID.Geometry.Intersection(tezn.FRID.Geometry);

                        var gfr = new GeometryPartOfArea();
                        // Maps the intersection back to records belonging to the TSSCRS; the VRID
                        // output is discarded.
                        gfr.GetPartArea(tsscrs.FRID, inetsck, out List<FRID> partFrids, out List<Object.Spatial.VRID> _);

                        frids.AddRange(partFrids);
                        frids.Add(tezn.FRID);
                    }
                }

                // Shapes that only touch along a boundary satisfy none of the three predicates, so
                // they add nothing and produce no error.
                if (frids.Count > 0)
                {
                    S57Tree.Errors.Add(new S57DocumentError.TSSCRS.TsscrsOverlapsTsezne
                    {
                        FRIDS = new System.Tuple<FRID, List<FRID>>(tsscrs.FRID, frids)
                    });
                }
            }
            return true;
        }
    }
}
