/*
 * Reports edges shared by an intertidal SBDARE area, an area with DRVAL2 of zero or less, and an
 * area of zero or more, where no DAMCON, GATCON, SLCONS, LNDARE or zero-valued DEPCNT runs along
 * that edge. Four lookups are built from the FSPT pointers of objects with valid geometry, each
 * keyed by edge record name. The loop then intersects them edge by edge and checks the edge exists
 * in S57Tree.VRIDS.
 */
using S57Lib.Object.Feature;
using S57Lib.Object;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer;

public class MissingZeroMetreContour : DocumentAnalizer
{
    public MissingZeroMetreContour(S57Tree s57Tree) : base(s57Tree)
    {
    }

    public override bool Analize()
    {
        // Maps each edge (RCNM VE) to the intertidal SBDARE areas that use it. GroupBy on NAME
        // merges areas that share an edge.
        var intertidalFSPT = S57Tree.S57Objects.OfType<SBDARE>().ToList()
            .Where(s => s.FRID.Geometry?.IsValid == true && s.FRID.PRIM == PRIM.A)
            .Where(s => s.WATLEV == WATLEV.AwashRocksAwashAlwaysUncoveredIntertidalFlat)
            .SelectMany(s => s.FRID.FSPTS,
                (s, f) => new { FSPT = f, owner = s })
            .Where(a => a.FSPT.NAME.RCNM == RCNM.VE)
            .GroupBy(a => a.FSPT.NAME)
            .ToDictionary(a => a.Key, a => a.Select(b => b.owner).ToList());

        // DEPARE or DRGARE areas whose DRVAL2 is zero or less, keyed by edge.
        var shallowsFSPT = S57Tree.S57Objects.OfType<S57Object>()
            .Where(s => (s is DEPARE d && d.DRVAL2 <= 0) || (s is DRGARE D && D.DRVAL2 <= 0))
            .Where(s => s.FRID.Geometry?.IsValid == true && s.FRID.PRIM == PRIM.A)
            .SelectMany(s => s.FRID.FSPTS,
                (s, f) => new { FSPT = f, owner = s })
            .Where(a => a.FSPT.NAME.RCNM == RCNM.VE)
            .GroupBy(a => a.FSPT.NAME)
            .ToDictionary(a => a.Key, a => a.Select(b => b.owner).ToList());

        // DEPARE or DRGARE areas whose DRVAL1 is zero or more, plus every UNSARE whatever its
        // primitive. A DEPARE with DRVAL1 = 0 and DRVAL2 = 0 lands in both this map and
        // shallowsFSPT.
        var zeroMetreFSPT = S57Tree.S57Objects.OfType<S57Object>()
            .Where(s => (((s is DEPARE d && d.DRVAL1 >= 0) || (s is DRGARE dr && dr.DRVAL1 >= 0)) &&
                         s.FRID.PRIM == PRIM.A) || s is UNSARE)
            .Where(s => s.FRID.Geometry?.IsValid == true)
            .SelectMany(s => s.FRID.FSPTS,
                (s, f) => new { FSPT = f, owner = s })
            .Where(a => a.FSPT.NAME.RCNM == RCNM.VE)
            .GroupBy(a => a.FSPT.NAME)
            .ToDictionary(a => a.Key, a => a.Select(b => b.owner).ToList());

        // These edges already carry a feature that counts as the zero line. Distinct keeps one
        // entry per edge.
        var zeroMetreContour = S57Tree.S57Objects
            .Where(s => s is DAMCON || s is GATCON || s is SLCONS || s is LNDARE ||
                        (s is DEPCNT { VALDCO: 0 }))
            .Where(s => s.FRID.Geometry?.IsValid == true)
            .SelectMany(s => s.FRID.FSPTS,
                (s, f) => new { f })
            .Where(a => a.f.NAME.RCNM == RCNM.VE)
            .Select(a => a.f.NAME)
            .Distinct()
            .ToList();

        foreach (var vrid in intertidalFSPT)
        {
            if (S57Tree.VRIDS.ContainsKey(vrid.Key) && shallowsFSPT.ContainsKey(vrid.Key) &&
                zeroMetreFSPT.ContainsKey(vrid.Key) && !zeroMetreContour.Contains(vrid.Key))
            {
                var vrId = S57Tree.VRIDS[vrid.Key];
                var relatedObjs = new List<S57Object>();
                relatedObjs.AddRange(zeroMetreFSPT[vrid.Key]);
                relatedObjs.AddRange(shallowsFSPT[vrid.Key]);
                relatedObjs = relatedObjs.Distinct().ToList();

                // Suppose DEPARE A (DRVAL2 = 0) and DEPARE B (DRVAL1 = 0) share the edge: there
                // are two distinct objects, so an error is raised. If a single DEPARE with both
                // values zero is the only owner in both maps, the count is 1 and nothing is
                // reported. The count cannot be 0, because both keys were found.
                if (relatedObjs.Count != 1)
                {
                    // SBDARE owners are appended after the count test, so they never decide it.
                    relatedObjs.AddRange(vrid.Value);
                    
                    S57Tree.Errors.Add(new S57DocumentError.MissingZeroMetreContour
                    {
                        VRID = vrId,
                        RelatedObjects = relatedObjs
                    });
                }
            }
        }

        return true;
    }
}
