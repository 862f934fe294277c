/*
 * Runs two checks on each valid SOUNDG against the valid M_SDAT areas. First it counts the M_SDAT
 * geometries that the sounding intersects: more than one, or one that does not fully cover it,
 * gives a SoundgPartCovSDat error. It then looks for individual sounding points lying on an M_SDAT
 * boundary and reports them as SoundgTouchesSDatBoundary, with per-point vector records. The
 * method returns true.
 */
using NetTopologySuite.Geometries;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError.SOUNDG;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.SOUNDG_NS {
    public class SoundgPartCovSDat : DocumentAnalizer {
        public SoundgPartCovSDat(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize() {

            List<S57Objects.SOUNDG> soundgs = (from s in S57Tree.S57Objects.OfType<S57Objects.SOUNDG>() where s.FRID.Geometry?.IsValid ?? false select s).ToList();
            List<S57Object> sdats = (from m in S57Tree.S57Objects where m is S57Objects.M_SDAT && ( m.FRID.Geometry?.IsValid ?? false ) select m).ToList();

            foreach (S57Objects.SOUNDG soundg in soundgs) {
                uint rcidSoundg = soundg.FRID.RCID;
                // A sounding that intersects no M_SDAT produces no error in this first check.
                List<S57Object> interSect = ( from m in sdats where m.FRID.Geometry.Intersects(soundg.FRID.Geometry) select m ).ToList();
                if (interSect.Count > 1)
                    S57Tree.Errors.Add(new S57Lib.S57DocumentError.SOUNDG.SoundgPartCovSDat { S57Object = soundg, RelatedObjects = interSect });
                else if (interSect.Count == 1 && !soundg.FRID.Geometry.CoveredBy(interSect[0].FRID.Geometry)) {
                    S57Tree.Errors.Add(new S57Lib.S57DocumentError.SOUNDG.SoundgPartCovSDat { S57Object = soundg, RelatedObjects = interSect });
                }
                // The vector record is found through the first spatial pointer's NAME; if that key
                // is absent, the boundary check is skipped for this sounding.
                if (S57Tree.VRIDS.ContainsKey(soundg.FRID.FSPTS[0].NAME)) {
                    VRID soundgVrid = S57Tree.VRIDS[soundg.FRID.FSPTS[0].NAME];
                    List<VRID> vrids = new List<VRID>();
                    List<S57Object> relatedObjects = new List<S57Object>();

                    foreach (S57Object sdat in sdats) {
                        for (int cnt = 0; cnt < soundg.FRID.Geometry.Coordinates.Count(); cnt++) {
                            // For a point, Touches holds only when the point lies on the area's
                            // boundary, not inside it.
                            if (new Point(soundg.FRID.Geometry.Coordinates[cnt]).Touches(sdat.FRID.Geometry)) {
                                // The clone index is one-based: the third coordinate (cnt 2)
                                // becomes clone 3. A point on the edges of two M_SDAT areas is
                                // added once for each area.
                                vrids.Add(soundgVrid.CloneForXml(cnt + 1, null));
                                if (!relatedObjects.Contains(sdat)) {
                                    relatedObjects.Add(sdat);
                                }
                            }
                        }
                    }
                    if (relatedObjects.Count > 0) {
                        S57Tree.Errors.Add(new SoundgTouchesSDatBoundary {
                            S57Object = soundg,
                            RelatedObjects = relatedObjects,
                            VRIDRelatedObjects = soundg.FRID.Geometry.Coordinates.Count() > 1 ? vrids.Distinct().ToList() : null
                        });
                    }

                }
            }


            return true;
        }
    }
}
