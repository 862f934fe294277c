/*
 * Collects the spatial records of soundings whose geometry intersects an underwater rock. For each
 * intersecting SOUNDG, it looks up the first spatial pointer's name in the tree's VRIDS map and
 * reports every record found.
 */
using S57Lib.S57ObjectError.UWTROC;
using S57Lib.S57Objects;
using VRID = S57Lib.Object.Spatial.VRID;

namespace S57Lib.S57CheckedAttribute.UWTROC;
using S57Lib.S57Objects;

public class UwtrocIntersectsSoundgCheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Errors.Error? Check(S57Object s57Object)
    {

        // The cast happens before the geometry check, so a non-UWTROC object throws even when its
        // geometry is invalid.
        var uWTROC = (S57Lib.S57Objects.UWTROC)s57Object;

        if (uWTROC.FRID.Geometry?.IsValid != true) return null;

        var s57ObjectSoundgs = uWTROC.FRID.S57Tree.S57Objects.Where(s => s is SOUNDG && s.FRID.Geometry?.IsValid == true).ToList();

        var vrids = new List<VRID>();

        foreach (var s57ObjectSoundg in s57ObjectSoundgs)
        {
            if (uWTROC.FRID.Geometry.Intersects(s57ObjectSoundg.FRID.Geometry!))
            {
                // Only the first spatial pointer is used. A sounding with an empty FSPTS list
                // makes this index throw.
                var name = s57ObjectSoundg.FRID.FSPTS[0].NAME;
                // Names with no entry in VRIDS are skipped silently.
                if (s57Object.FRID.S57Tree.VRIDS.ContainsKey(name))
                {
                    vrids.Add(s57Object.FRID.S57Tree.VRIDS[name]);
                }
            }
        }

        if (vrids.Count > 0)
        {
            return new UwtrocIntersectsSoundg()
            {
                S57Object =  s57Object,
                VRIDRelatedObjects = vrids
            };
        }

        
        return null;
    }
}
