/*
 * Reports line NAVLNE objects with CATNAV 1 or 3 that share vector records with a line RECTRC but
 * are not both members of one C_AGGR. Each coincident pair is checked against every aggregate. One
 * error is added per pair that no single aggregate holds.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.S57DocumentError.NAVLNE;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.NAVLNE_NS
{
    public class NavlneRectrcCaggr : DocumentAnalizer
    {
        public NavlneRectrcCaggr(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            List<S57Objects.NAVLNE> navlnes = S57Tree.S57Objects.OfType<S57Objects.NAVLNE>().Where(s => s.CATNAV==1||s.CATNAV==3).Where(s => s.FRID.Geometry?.IsValid == true && s.FRID.PRIM == PRIM.L).ToList();
            List<RECTRC> rETRCS = S57Tree.S57Objects.OfType<RECTRC>().Where(s => s.FRID.Geometry?.IsValid == true && s.FRID.PRIM == PRIM.L).ToList();
            // All C_AGGR objects are taken without geometry or primitive filters, because only
            // their member lists are read.
            List<C_AGGR> cAggrs = S57Tree.S57Objects.OfType<C_AGGR>().ToList();

            foreach (S57Objects.NAVLNE navlne in navlnes)
            {
                foreach (RECTRC rETRC in rETRCS)
                {
                    var crVrids = Coincident.CoincidentVrids(navlne.FRID, rETRC.FRID);
                    if (crVrids != null && crVrids.Count > 0)
                    {
                        // The pair is treated as an error until one aggregate is found that holds
                        // both objects.
                        bool addError = true;
                        foreach(C_AGGR c_AGGR in cAggrs)
                        {
                            // Both objects must sit in the same aggregate. Membership in two
                            // different aggregates still leaves addError true. An aggregate with a
                            // null member list is ignored.
                            if (c_AGGR.AggegateMembers!=null && c_AGGR.AggegateMembers.Contains(navlne)&& c_AGGR.AggegateMembers.Contains(rETRC))
                            {
                                addError = false;
                            }
                        }
                        // Carries the shared vector records with the RECTRC as the related object.
                        if(addError)
                        {
                            S57Tree.Errors.Add(new S57DocumentError.NAVLNE.NavlneRectrcCaggr()
                            {
                                S57Object = navlne,
                                RelatedObjects = new List<S57Object> { rETRC },
                                VRIDRelatedObjects = crVrids
                            });
                        }
                    }
                }
            }
            return true;
        }
    }
}
