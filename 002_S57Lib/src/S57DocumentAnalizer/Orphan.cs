/*
 * Reports spatial records with valid geometry that nothing uses. Analize runs the connected-node,
 * isolated-node and edge checks in that order, which fixes the order of the errors appended to
 * S57Tree.Errors. Each check builds the set of candidate record names and the set of names
 * referenced elsewhere, then reports the difference. Because Except yields distinct items, each
 * record is reported at most once per check. Analize always returns true.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError;

namespace S57Lib.S57DocumentAnalizer
{
    public class Orphan : DocumentAnalizer
    {
        public Orphan(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize()
        {
            CheckVC();
            CheckVI();
            CheckVE();
            return true;
        }

        /// <summary>
        /// A connected node counts as used only through an edge's VRPT pointers; feature references
        /// are not considered. Each unused node yields two errors: an Orphan titled OrphanPoint and
        /// a ConnectedNodeIsIsolated.
        /// </summary>
        private void CheckVC()
        {
            var vcnames = S57Tree.VRIDS
                .Where(v => v.Key.RCNM == RCNM.VC && (v.Value.Geometry?.IsValid ?? false))
                .Select(v => v.Key)
                .ToList();

            var virds = S57Tree.VRIDS.Values
                .Where(v => v.RCNM == RCNM.VE && v.VRPTS != null)
                .SelectMany(v => v.VRPTS)
                .Where(v => v.NAME.RCNM == RCNM.VC)
                .Select(v => v.NAME)
                .Distinct()
                .ToList();

            foreach (var vcname in vcnames.Except(virds).ToList())
            {
                S57Tree.Errors.Add(new S57Lib.S57DocumentError.Orphan() { SpecialTitle = "OrphanPoint", VRID = S57Tree.VRIDS[vcname] });
                S57Tree.Errors.Add(new ConnectedNodeIsIsolated() { VRID = S57Tree.VRIDS[vcname] });
            }
        }

        /// <summary>
        /// An isolated node counts as used when a feature with valid geometry or an edge's VRPT
        /// pointers reference it.
        /// </summary>
        private void CheckVI()
        {
            var vinames = S57Tree.VRIDS
                .Where(v => v.Key.RCNM == RCNM.VI && (v.Value.Geometry?.IsValid ?? false))
                .Select(v => v.Key)
                .ToList();

            var frids = S57Tree.FRIDS.Values
                .Where(f => f.FSPTS != null && f.Geometry?.IsValid == true)
                .SelectMany(f => f.FSPTS)
                .Where(f => f.NAME.RCNM == RCNM.VI)
                .Select(f => f.NAME)
                .Distinct()
                .ToList();

            var virds = S57Tree.VRIDS.Values
                .Where(v => v.RCNM == RCNM.VE && v.VRPTS != null)
                .SelectMany(v => v.VRPTS)
                .Where(v => v.NAME.RCNM == RCNM.VI)
                .Select(v => v.NAME)
                .Distinct()
                .ToList();

            foreach (var viname in vinames.Except(frids).ToList().Except(virds).ToList())
            {
                VRID vrid = S57Tree.VRIDS[viname];

                // More than one SG3D entry marks a sounding array, which is reported as
                // OrphanPointSet. A node with one entry, or no SG3D at all, is reported as an
                // OrphanPoint.
                if (vrid.SG3DS != null && vrid.SG3DS.Count > 1)
                    S57Tree.Errors.Add(new S57Lib.S57DocumentError.Orphan() { SpecialTitle = "OrphanPointSet", SpecialXmlMessage = "Sounding array is not referenced by a feature.", VRID = vrid });
                else
                    S57Tree.Errors.Add(new S57Lib.S57DocumentError.Orphan() { SpecialTitle = "OrphanPoint", VRID = vrid });
            }
        }

        /// <summary>
        /// Unlike the isolated-node check, this one does not test feature geometry validity. For
        /// its edge references to count, a feature must not be PRIM.N and must carry no
        /// NoFeatureGeom error.
        /// </summary>
        private void CheckVE()
        {
            var venames = S57Tree.VRIDS
                .Where(v => v.Key.RCNM == RCNM.VE && (v.Value.Geometry?.IsValid ?? false))
                .Select(v => v.Key)
                .ToList();

            var frids = S57Tree.FRIDS.Values
                .Where(f => f.FSPTS != null && f.PRIM != PRIM.N && f.Errors.FirstOrDefault(e => (e is S57Lib.Object.FeatureError.NoFeatureGeom)) == null)
                .SelectMany(f => f.FSPTS)
                .Where(f => f.NAME.RCNM == RCNM.VE)
                .Select(f => f.NAME)
                .Distinct()
                .ToList();

            foreach (var vename in venames.Except(frids).ToList())
            {
                S57Tree.Errors.Add(new S57Lib.S57DocumentError.Orphan()
                {
                    SpecialTitle = "OrphanCurve",
                    SpecialXmlMessage = "Edge is not referenced by a feature.",
                    VRID = S57Tree.VRIDS[vename]
                });
            }
        }
    }
}
