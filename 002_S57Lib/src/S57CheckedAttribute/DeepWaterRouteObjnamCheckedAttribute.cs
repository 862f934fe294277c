/*
 * For a DWRTPT or DWRTCL object with a known OBJNAM, collects every C_AGGR and C_ASSO in the same
 * tree that lists the object among its members. It reports them as related objects of a
 * DeepWaterRouteObjnam error. An object that belongs to no such collection gives null.
 */
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// OBJNAM : ERROR/WARNING - Deep water route or Deep water route centerline without mandatory name.
    /// </summary>
    public class DeepWaterRouteObjnamCheckedAttribute : S57ObjectCheckedAttribute 
    {
        internal override Error? Check(S57Object s57Object)
        {
            if (!(s57Object is DWRTPT || s57Object is S57Objects.DWRTCL))
                return null;

            if(!s57Object.Attributes.HasKnown(Attr.OBJNAM))
                return null;
            
            List<S57Object> relatedDWRT = new List<S57Object>();
            // Scans every object of the tree on each call, so the cost grows with the tree size.
            var cAggrs = s57Object.FRID.S57Tree.S57Objects.OfType<S57Objects.C_AGGR>().ToList();
            foreach (S57Objects.C_AGGR aggr in cAggrs.ToList())
            {
                // Collections with a null member list are skipped. A collection is added once,
                // even if it lists the object twice.
                if (aggr.AggegateMembers != null)
                {
                    //Find related C_AGGR
                    if (!aggr.AggegateMembers.Contains(s57Object))
                        continue;
                    if (aggr.AggegateMembers.Exists( s => s == s57Object))
                        relatedDWRT.Add(aggr);
                }
            }

            var cAssos =s57Object.FRID.S57Tree.S57Objects.OfType<C_ASSO>().ToList();
            foreach (C_ASSO asso in cAssos.ToList())
            {
                if (asso.AssociatedMembers != null)
                {
                    //Find related C_ASSO
                    if (!asso.AssociatedMembers.Contains(s57Object))
                        continue;
                    if (asso.AssociatedMembers.Exists(s => s == s57Object))
                        relatedDWRT.Add(asso);
                }
            }
            // Aggregations are listed before associations in the related objects.
            if (relatedDWRT.Count > 0)
                return new DeepWaterRouteObjnam()
                {
                    S57Object = s57Object,
                    RelatedObjects = relatedDWRT
                };
            return null;
        }
    }
}
