using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError.COALNE;
using S57Lib.S57Objects;


namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// Ensure that every line in COALNE with CATCOA not equal to 7
    /// has a LNDARE polygon boundary defined by VecotrEdgeRecord
    /// </summary>
    public class CoalneNoLndare : DocumentAnalizer
    {
        public CoalneNoLndare(S57Tree s57Tree) : base(s57Tree)
        {
        }

        /// <summary>
        /// Only COALNE lines whose CATCOA is anything other than 7 are checked. This includes lines
        /// with no CATCOA value.
        /// </summary>
        public override bool Analize()
        {
            // get line with CATCOA attribute that is not 7, grouped by edge
            var COALNELINES = (from c in S57Tree.S57Objects.OfType<COALNE>()
                              where c.CATCOA is not 7
                              from f in c.FRID.FSPTS
                              select new { LINENAME = f.NAME, c.NAME }).Where(a => a.LINENAME.RCNM == RCNM.VE).GroupBy(a => a.LINENAME).ToList();

            // get VE defined by LNDARE
            var VELNDARE = (from s in S57Tree.S57Objects
                      where s is LNDARE
                      && s.FRID.PRIM == PRIM.A
                      from f in s.FRID.FSPTS
                      select f.NAME).Where(n => n.RCNM == RCNM.VE).Distinct().ToList();


            // report VE without LNDARE
            foreach (var cOALNELINE in COALNELINES)
            {
                // Edges are matched by RCNM and RCID together, so an edge counts as bounded only
                // when some LNDARE area shares that exact edge record.
                if (VELNDARE.FirstOrDefault(n => n.RCNM == cOALNELINE.Key.RCNM && n.RCID == cOALNELINE.Key.RCID) == null)
                {
                    // The group key is an edge that some COALNE line refers to. One error is
                    // raised per edge, not per coastline feature.
                    VRID vRIDLine = S57Tree.VRIDS[cOALNELINE.Key];
                    List<S57Object> relatedObjects = new List<S57Object>();
                    // Every COALNE that shares the unbounded edge is listed, so two coastlines on
                    // one edge give one error with two related objects.
                    foreach (var l in cOALNELINE)
                    {
                        relatedObjects.Add(S57Tree.S57ObjectsNAME[l.NAME]);
                    }
                    S57Tree.Errors.Add(new S57DocumentError.COALNE.CoalneNoLndare()
                    {
                        VRID = vRIDLine,
                        RelatedObjects = relatedObjects
                    });
                }
            }

            // Problems are recorded in S57Tree.Errors. The return value is always true.
            return true;
        }
    }
}
