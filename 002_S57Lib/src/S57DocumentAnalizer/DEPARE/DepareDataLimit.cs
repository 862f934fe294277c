/*
 * Reports each edge that lies on the coverage boundary and is also used by a line feature and a
 * valid DEPARE. Each such edge becomes a DepareDataLimit error in S57Tree.Errors. Three edge-name
 * lookups are built from S57Tree.S57Objects and checked together with S57Tree.VRIDS, so an edge is
 * reported only when all four hold its name.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError.DEPARE;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.DEPARE_NS
{
    public class DepareDataLimit : DocumentAnalizer
    {
        public DepareDataLimit(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            #region Dictionary of DEPARE that contain VRID
            // Collects each distinct edge name (RCNM VE) referenced by any M_COVR object; names of
            // other record types are dropped.
            var nameCovrCandidate = (from s in S57Tree.S57Objects.Where(s => s is S57Lib.S57Objects.M_COVR).ToList()
                                     from f in s.FRID.FSPTS
                                     select new { f }).Where(a => a.f.NAME.RCNM == Object.RCNM.VE)
                .Select(a => a.f.NAME).Distinct().ToList();

            // Maps each edge name to every line-primitive feature that references it; features
            // without FSPTS are skipped, and grouping gives one key per edge.
            var dictAllLineWithVRID = ((from s in S57Tree.S57Objects.Where(s => s.FRID.PRIM == Object.Feature.PRIM.L).ToList()
                                        where s.FRID.FSPTS != null
                                        from f in s.FRID.FSPTS
                                        select new { FSPT = f, owner = s } into a
                                        where a.FSPT.NAME.RCNM == Object.RCNM.VE
                                        group a by a.FSPT.NAME into a
                                        select a).ToDictionary(a => a.Key, a => (from b in a.ToList() select b.owner).ToList()));

            // Only DEPARE objects whose geometry is present and valid are indexed; a null or
            // invalid Geometry excludes the area.
            var dictDEPAREorOther = ((from d in S57Tree.S57Objects.Where(d => d is S57Lib.S57Objects.DEPARE && d.FRID.Geometry?.IsValid == true)
                                      from f in d.FRID.FSPTS
                                      select new { FSPT = f, owner = d } into a
                                      where a.FSPT.NAME.RCNM == Object.RCNM.VE
                                      group a by a.FSPT.NAME into a
                                      select a).ToDictionary(a => a.Key, a => (from b in a.ToList() select b.owner).ToList()));

            foreach (var name in nameCovrCandidate)
            {
                // The name must be in all four lookups, otherwise the edge is skipped; this also
                // keeps the VRIDS indexer below from throwing.
                if (dictAllLineWithVRID.ContainsKey(name) && dictDEPAREorOther.ContainsKey(name) && S57Tree.VRIDS.ContainsKey(name))
                {
                    var vrid = S57Tree.VRIDS[name];
					var relatedObjects = new List<S57Object>();
                    // Line features come first in RelatedObjects, followed by the DEPARE areas.
                    relatedObjects.AddRange(dictAllLineWithVRID[name]);
                    relatedObjects.AddRange(dictDEPAREorOther[name]);
                    S57Tree.Errors.Add(new S57Lib.S57DocumentError.DEPARE.DepareDataLimit { VRID = vrid, RelatedObjects = relatedObjects });
                }
            }
            #endregion

           return true;
        }
    }
}
