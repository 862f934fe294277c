/*
 * Checks that every area shoreline construction lies within the combined coverage of LNDARE,
 * DEPARE and UNSARE areas. The three object kinds are merged into one union before the loop, so
 * each SLCONS is compared with a single geometry. Where an object straddles the coverage edge, its
 * uncovered part is reported as separate FRIDs.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Union;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError.SLCONS;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57DocumentAnalizer.SLCONS_NS {
    public class SlconsAreaNotCovered : DocumentAnalizer {
        public SlconsAreaNotCovered(S57Tree s57Tree) : base(s57Tree) {
        }

        public override bool Analize() {


            // Only valid area geometries enter the union; null or invalid ones are dropped before
            // merging.
            Geometry landDepareUnsareUnion = new UnaryUnionOp((from s
                            in S57Tree.S57Objects
                            where s is S57Objects.LNDARE || s is S57Objects.DEPARE || s is S57Objects.UNSARE
                            where s.FRID.PRIM == PRIM.A
                            select s.FRID.Geometry
                            ).ToList().Where(g => g?.IsValid ?? false)).Union();

            foreach (S57Objects.SLCONS slcons in (from s
                            in S57Tree.S57Objects
                            where s is S57Objects.SLCONS
                            where s.FRID.PRIM == PRIM.A
                            where s.FRID.Geometry?.IsValid ?? false
                            select s).ToList()) {
                uint rcid = slcons.FRID.RCID;

                // Without a usable union no coverage can be judged, so every SLCONS gets an error
                // that names no object.
                if (landDepareUnsareUnion == null || !landDepareUnsareUnion.IsValid) {
                    S57Tree.Errors.Add(new S57DocumentError.SLCONS.SlconsAreaNotCovered());
                } else if (!Multi.CoveredBy( slcons.FRID.Geometry, landDepareUnsareUnion)) {
                    if (slcons.FRID.Geometry.Overlaps(landDepareUnsareUnion)) {
                        // Difference keeps the part of the SLCONS that lies outside the coverage,
                        // and GetPartArea maps that part to FRIDs.
                        Geometry overlapDepare = slcons.FRID.Geometry.Difference(landDepareUnsareUnion );
                        GeometryPartOfArea geometryPartOfArea = new GeometryPartOfArea();
                        geometryPartOfArea.GetPartArea(slcons.FRID, overlapDepare, out List<FRID> frids, out List<VRID> vrids);
                        S57Tree.Errors.Add(new S57DocumentError.SLCONS.SlconsAreaNotCovered { FRIDS = new Tuple<FRID, List<FRID>>(slcons.FRID, frids) });
                    } else {
                        // The object lies wholly outside the coverage, so the error names the
                        // entire feature.
                        S57Tree.Errors.Add(new S57DocumentError.SLCONS.SlconsAreaNotCovered { FRID = slcons.FRID });
                    }
                }
            }
            return true;
        }
    }
}
