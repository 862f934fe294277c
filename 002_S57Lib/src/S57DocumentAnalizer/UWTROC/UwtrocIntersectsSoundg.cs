/*
 * Reports each key of S57Tree.UwtrocIntersectsSoundg as one error on that key's object, with the
 * vector records of its intersecting soundings attached. The map is read as already filled, and
 * Analize always returns true.
 */
using S57Lib.Object.Spatial;
using S57Lib.Points;

namespace S57Lib.S57DocumentAnalizer.UWTROC_NS
{
    internal class UwtrocIntersectsSoundg : DocumentAnalizer
    {
        public UwtrocIntersectsSoundg(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            foreach (KeyValuePair<BasePoint, List<SoundgPoint>> item in S57Tree.UwtrocIntersectsSoundg)
            {
                var vRIDS = new List<VRID>();

                foreach (SoundgPoint soundg in item.Value)
                {
                    // Only the first spatial pointer of the sounding's feature record is resolved.
                    // A pointer missing from S57Tree.VRIDS skips that sounding, and a key with no
                    // resolved sounding yields no error.
                    var spatPTR = soundg.S57Object.FRID.FSPTS[0].NAME;
                    if (S57Tree.VRIDS.ContainsKey(spatPTR))
                    {
                        vRIDS.Add(S57Tree.VRIDS[spatPTR].CloneForXml(soundg.Index.Value, null));
                    }
                }

                if (vRIDS.Count > 0)
                {
                    S57Tree.Errors.Add(new S57ObjectError.UWTROC.UwtrocIntersectsSoundg()
                    {
                        S57Object = item.Key.S57Object,
                        VRIDRelatedObjects = vRIDS,
                    });
                }
            }
            return true;
        }
    }
}
