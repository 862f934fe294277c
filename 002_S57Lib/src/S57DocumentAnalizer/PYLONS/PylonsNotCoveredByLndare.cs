/*
 * Reports area pylons with WATLEV 1, 2 or 6 that are not fully covered by land. All valid LNDARE
 * area geometries are merged once with UnaryUnionOp, and each selected pylon is then tested
 * against that single union. A partly covered pylon gets an error carrying the FRIDs of its
 * uncovered part; any other uncovered pylon gets an error naming the whole object.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Union;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.S57DocumentError.PYLONS;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57DocumentAnalizer.PYLONS_NS {
    public class PylonsNotCoveredByLndare : DocumentAnalizer {
        public PylonsNotCoveredByLndare(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize() {


            Geometry landareUnion = new UnaryUnionOp((from s
                            in S57Tree.S57Objects
                            where s is S57Objects.LNDARE
                            where s.FRID.PRIM == PRIM.A
                            select s.FRID.Geometry
                            ).ToList().Where(g => g?.IsValid ?? false)).Union();

            // A pylon whose WATLEV is null fails Contains and is skipped.
            var watlevValues = new List<int?> { 1, 2, 6 };
            foreach (S57Objects.PYLONS pylons in (from s
                            in S57Tree.S57Objects
                                     where s is S57Objects.PYLONS pylons && watlevValues.Contains(pylons.WATLEV)
                                     where s.FRID.PRIM == PRIM.A
                                     where s.FRID.Geometry?.IsValid ?? false
                                     select s).ToList()) {
                // Unlike the shoreline check, the union result is not tested for validity
                // before use.
                if (landareUnion == null || !pylons.FRID.Geometry.CoveredBy( landareUnion)) {
                    // Overlaps means part of the pylon lies on land and part off it. Difference
                    // keeps the off-land part, which GetPartArea turns into FRIDs.
                    if (landareUnion != null && pylons.FRID.Geometry.Overlaps( landareUnion)) {
                        Geometry overlapArea = pylons.FRID.Geometry.Difference( landareUnion );
                        GeometryPartOfArea geometryPartOfArea = new GeometryPartOfArea();
                        geometryPartOfArea.GetPartArea(pylons.FRID, overlapArea, out List<FRID> frids, out List<Object.Spatial.VRID> vrids);
                        S57Tree.Errors.Add(new S57DocumentError.PYLONS.PylonsNotCoveredByLndare { FRIDS = new Tuple<FRID, List<FRID>>(pylons.FRID, frids) });
                    } else {
                        // Reached when the union is null or the pylon lies entirely off land, so
                        // there is no partial geometry to isolate.
                        S57Tree.Errors.Add(new S57DocumentError.PYLONS.PylonsNotCoveredByLndare { S57Object = pylons });
                    }
                }
            }


            // Findings go only to S57Tree.Errors; the method returns true regardless.
            return true;
        }

    }
}
