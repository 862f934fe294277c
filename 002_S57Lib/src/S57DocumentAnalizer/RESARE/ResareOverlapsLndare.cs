/*
 * Reports each restricted-area polygon that shares area with land. Valid area RESARE and LNDARE
 * objects are listed once, and then every pair is tested. The matching land records are gathered
 * into one error per RESARE, together with the overlapping part of the restricted area when only
 * part is shared.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object.Feature;
using S57Lib.S57DocumentError.RESARE;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57DocumentAnalizer.RESARE_NS {
    public class ResareOverlapsLndare : DocumentAnalizer {
        public ResareOverlapsLndare(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize() {
            var resares = (from m in S57Tree.S57Objects.OfType<S57Objects.RESARE>()
                           where m.FRID.PRIM == PRIM.A
                           where m.FRID.Geometry?.IsValid ?? false
                           select m).ToList();

            var lndares = (from m in S57Tree.S57Objects.OfType<S57Objects.LNDARE>()
                           where m.FRID.PRIM == PRIM.A
                           where m.FRID.Geometry?.IsValid ?? false
                           select m).ToList();

            foreach (var r in resares) {
                var frids = new List<FRID>();
                foreach (var l in lndares) {
                    // Containment in either direction records only the LNDARE FRID, since no
                    // partial piece needs isolating. Contact along an edge alone matches neither
                    // this test nor Overlaps, so it is not reported.
                    if (r.FRID.Geometry.Contains(l.FRID.Geometry) || r.FRID.Geometry.Within(l.FRID.Geometry)) {
                        frids.Add(l.FRID);
                    } else if (r.FRID.Geometry.Overlaps(l.FRID.Geometry)) {
                        // The intersection is the shared region. GetPartArea maps it to FRIDs of
                        // the RESARE, which are added before the land record.
                        var overlapDepare = r.FRID.Geometry.Intersection(l.FRID.Geometry);
                        var geometryPartOfArea = new GeometryPartOfArea();
                        geometryPartOfArea.GetPartArea(r.FRID, overlapDepare, out List<FRID> overFrids, out List<Object.Spatial.VRID> vrids);
                        frids.AddRange(overFrids);
                        frids.Add(l.FRID);
                    }
                }

                // A RESARE with no land contact adds nothing.
                if (frids.Count > 0) {
                    S57Tree.Errors.Add(new S57DocumentError.RESARE.ResareOverlapsLndare {
                        FRIDS = new Tuple<FRID, List<FRID>>(r.FRID, frids)
                    });
                }
            }

            return true;
        }

    }
}
