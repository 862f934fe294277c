/*
 * Reports each feature of PRIM.L with valid geometry that has masked spatial pointers (MASK M),
 * listing the VRID records those pointers name, one error per feature.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    public class AnyCurvesMasked : DocumentAnalizer
    {
        public AnyCurvesMasked(S57Tree s57Tree) : base(s57Tree)
        {
        }
        public override bool Analize()
        {
            var lineObjects = S57Tree.S57Objects.Where(s => (s.FRID.Geometry?.IsValid ?? false) && s.FRID.PRIM == Object.Feature.PRIM.L).ToList();

            foreach (var s in lineObjects)
            {
                var maskedFspts = s.FRID.FSPTS.Where(f => f.MASK == MASK.M).ToList();

                var vrids = new List<VRID>();

                foreach(var f in maskedFspts)
                {
                    // Pointers whose name has no entry in VRIDS are skipped, so a feature whose
                    // masked pointers all lack a record raises no error.
                    if (S57Tree.VRIDS.ContainsKey(f.NAME))
                    {
                        vrids.Add(S57Tree.VRIDS[f.NAME]);
                    }
                }

                if (vrids.Count > 0)
                {
                    var err = new S57DocumentError.AnyCurvesMasked() { S57Object = s, VRIDRelatedObjects = vrids };

                    S57Tree.Errors.Add(err);
                }
            }

            return true;
        }
    }
}
