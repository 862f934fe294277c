/*
 * Reports oriented lights whose master features share a C_AGGR aggregate with a RECTRC or NAVLNE
 * feature. It uses the same collection and scan as the direct check on lights. The difference is
 * that it tests each master returned by Masters() for aggregate membership instead of the light
 * itself. The light is then reported with the related features found through all of its masters.
 */
using S57Lib.Errors;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.LIGHTS_NS
{
    /// <summary>
    /// Identifies Lights with an ORIENT attribute whose masters are aggregated with RECTRC or NAVLNE features
    /// </summary>
    public class LightsOrientRectrcNavlne2 : DocumentAnalizer
    {
        public LightsOrientRectrcNavlne2(S57Tree s57Tree) : base(s57Tree) { }
        public override bool Analize()
        {
            List<S57Lib.S57Objects.LIGHTS> lights = this.S57Tree.S57Objects.OfType<S57Lib.S57Objects.LIGHTS>().
                Where(l => l.FRID.Geometry?.IsValid ?? false).
                Where(l => l.ORIENT.HasValue).
                ToList();


            List<S57Lib.S57Objects.C_AGGR> C_AGGRS = this.S57Tree.S57Objects.OfType<S57Lib.S57Objects.C_AGGR>().
                ToList();

            foreach (S57Lib.S57Objects.LIGHTS light in lights)
            {
                // A null master list causes the light to be skipped; an empty one simply finds
                // nothing.
                List<S57Object> masters = light.Masters();
                if (masters != null)
                {
                    List<S57Object> relatedObjects = new List<S57Object>();

                    foreach (S57Object m in masters)
                    {
                        foreach (C_AGGR c_AGGR in C_AGGRS)
                        {
                            // Each master is matched against every aggregate, so a light with two
                            // masters in one aggregate gathers that aggregate's members twice
                            // before Distinct.
                            if (c_AGGR.AggegateMembers != null && c_AGGR.AggegateMembers.Contains(m))
                            {
                                List<S57Object> related = c_AGGR.AggegateMembers.Where(c => c is RECTRC || c is NAVLNE).ToList();
                                if (related.Count > 0)
                                {
                                    relatedObjects.AddRange(related);
                                }
                            }
                        }
                    }

                    if (relatedObjects.Count > 0)
                    {
                        // The error names the light rather than the master, together with the
                        // deduplicated related features.
                        this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.LIGHTS.LightsOrientRectrcNavlne2() { S57Object = light, RelatedObjects = relatedObjects.Distinct().ToList() });
                    }
                }
            }

            return true;
        }
    }
}
