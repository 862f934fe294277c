/*
 * Reports area shoreline constructions with WATLEV 3, 4 or 5 that are not fully covered by the
 * depth and unsurveyed-area geometry already stored on S57Tree. That stored geometry is read for
 * each object rather than rebuilt here. The error carries either the whole FRID or the FRIDs of
 * the uncovered part.
 */
using NetTopologySuite.Geometries;
using S57Lib.S57DocumentError.SLCONS;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57DocumentAnalizer.SLCONS_NS {
    public class SlconsAreaNotCoveredByBathy : DocumentAnalizer {
        public SlconsAreaNotCoveredByBathy(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize() {
            // A null WATLEV is not in this list, so such objects are skipped.
            var watlevValues = new List<int?> { 3, 4, 5 };

            foreach (var slcons in (from s
                                    in S57Tree.S57Objects
                                    where s is S57Objects.SLCONS slcons && watlevValues.Contains(slcons.WATLEV)
                                    where s.FRID.PRIM == Object.Feature.PRIM.A
                                    where s.FRID.Geometry?.IsValid ?? false
                                    select s).ToList()) {

                // A missing or invalid stored geometry leaves nothing to compare against, so each
                // selected object is reported whole by its FRID.
                if (!(S57Tree.DEPAREsUNSAREsGeometry?.IsValid ?? false)) {
                    S57Tree.Errors.Add(new S57DocumentError.SLCONS.SlconsAreaNotCoveredByBathy { FRID = slcons.FRID });
                } else if (!slcons.FRID.Geometry.CoveredBy(S57Tree.DEPAREsUNSAREsGeometry)) {

                    // If the object is partly covered, the uncovered remainder from Difference is
                    // mapped to FRIDs. Otherwise it lies wholly outside and is reported whole.
                    if (slcons.FRID.Geometry.Overlaps(S57Tree.DEPAREsUNSAREsGeometry)) {
                        var overlapDepare = slcons.FRID.Geometry.Difference(S57Tree.DEPAREsUNSAREsGeometry);
                        var geometryPartOfArea = new GeometryPartOfArea();
                        geometryPartOfArea.GetPartArea(slcons.FRID, overlapDepare, out List<Object.Feature.FRID> frids, out List<Object.Spatial.VRID> vrids);
                        S57Tree.Errors.Add(new S57DocumentError.SLCONS.SlconsAreaNotCoveredByBathy { FRIDS = new Tuple<Object.Feature.FRID, List<Object.Feature.FRID>>(slcons.FRID, frids) });
                    } else {
                        S57Tree.Errors.Add(new S57DocumentError.SLCONS.SlconsAreaNotCoveredByBathy { FRID = slcons.FRID });
                    }
                }
            }

            return true;
        }

    }
}
