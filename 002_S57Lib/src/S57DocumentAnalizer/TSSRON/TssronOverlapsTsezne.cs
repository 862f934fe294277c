/*
 * Reports valid area TSSRONs that enclose, lie within, or partly overlap valid area TSEZNEs, with
 * the TSEZNE list built once and tested against each TSSRON. An enclosing pair records only the
 * TSEZNE. A partial overlap first takes the geometric intersection and maps it back to TSSRON
 * records through GeometryPartOfArea, then adds the TSEZNE. Each TSSRON with at least one hit gets
 * a single error holding its FRID and the collected records.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57DocumentError;
using S57Lib.S57DocumentError.TSSRON;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57DocumentAnalizer.TSSRON_NS
{
    public class TssronOverlapsTsezne : DocumentAnalizer
    {
        public TssronOverlapsTsezne(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            var tsezne = S57Tree.S57Objects.Where(s => s is TSEZNE).Where(s => s.FRID.PRIM == Object.Feature.PRIM.A).Where(g => g.FRID.Geometry?.IsValid ?? false).ToList();

            foreach (var tssron in S57Tree.S57Objects.Where(s => s is S57Objects.TSSRON).Where(s => s.FRID.PRIM == Object.Feature.PRIM.A).Where(g => g.FRID.Geometry?.IsValid ?? false).ToList())
            {
                var frids = new List<FRID>();

                foreach (var tezn in tsezne)
                {
                    // Containment in either direction is recorded, and the overlap step is skipped
                    // for that pair.
                    if (tssron.FRID.Geometry.Contains(tezn.FRID.Geometry) || tssron.FRID.Geometry.Within(tezn.FRID.Geometry))
                    {
                        frids.Add(tezn.FRID);
                        continue;
                    }

                    if (tssron.FRID.Geometry.Overlaps(tezn.FRID.Geometry))
                    {
                        var inetsck = tssron.FRID.Geometry.Intersection(tezn.FRID.Geometry);

                        var gfr = new GeometryPartOfArea();

                        // The intersection is turned into the TSSRON records that cover it; the
                        // VRID output is not used.
                        gfr.GetPartArea(tssron.FRID, inetsck, out List<FRID> partFrids, out List<Object.Spatial.VRID> _);

                        frids.AddRange(partFrids);
                        frids.Add(tezn.FRID);
                    }
                }

                // The list can hold the same record more than once when several TSEZNEs cut the
                // same TSSRON part, because it is not deduplicated.
                if (frids.Count > 0)
                {
                    S57Tree.Errors.Add(new S57DocumentError.TSSRON.TssronOverlapsTsezne
                    {
                        FRIDS = new System.Tuple<FRID, List<FRID>>(tssron.FRID, frids)
                    });
                }
            }
            return true;
        }
    }
}
