/*
 * Reports each oriented light that shares a C_AGGR aggregate with a RECTRC or NAVLNE feature.
 * Lights with a valid geometry and an ORIENT value are collected first. For each light, every
 * aggregate is scanned, and the RECTRC or NAVLNE members of all aggregates containing it are
 * gathered into one error.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.S57DocumentError.ICEARE;
using S57Lib.S57DocumentError.LIGHTS;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.LIGHTS_NS
{
    /// <summary>
    /// Identifies Lights with an ORIENT attribute that are aggregated with RECTRC or NAVLNE features
    /// </summary>
    public class LightsOrientRectrcNavlne : DocumentAnalizer
    {
        public LightsOrientRectrcNavlne(S57Tree s57Tree) : base(s57Tree) { }
        public override bool Analize()
        {
            List<S57Lib.S57Objects.LIGHTS> lights = this.S57Tree.S57Objects.OfType<S57Lib.S57Objects.LIGHTS>().
                Where(l => l.FRID.Geometry?.IsValid ?? false).
                Where(l => l.ORIENT.HasValue).
                ToList();


            // The aggregates are collected once, so the inner scan does not query the object list
            // again for every light.
            List<S57Lib.S57Objects.C_AGGR> C_AGGRS = this.S57Tree.S57Objects.OfType<S57Lib.S57Objects.C_AGGR>().
                ToList();

            foreach (S57Lib.S57Objects.LIGHTS light in lights)
            {
                List<S57Object> relatedObjects = new List<S57Object>();

                foreach (C_AGGR c_AGGR in C_AGGRS)
                {
                    // Aggregates with no member list are skipped; a light in several aggregates
                    // collects candidates from each of them.
                    if (c_AGGR.AggegateMembers != null && c_AGGR.AggegateMembers.Contains(light))
                    {
                        List<S57Object> related = c_AGGR.AggegateMembers.Where(c => c is RECTRC || c is NAVLNE).ToList();
                        if (related.Count > 0)
                        {
                            relatedObjects.AddRange(related);
                        }
                    }
                }


                if (relatedObjects.Count > 0)
                {
                    // Distinct removes features reached through more than one aggregate, so each
                    // related feature appears once.
                    this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.LIGHTS.LightsOrientRectrcNavlne() { S57Object = light, RelatedObjects = relatedObjects.Distinct().ToList() });
                }
            }

            return true;
        }
    }
}
