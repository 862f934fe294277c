/*
 * Flags measured-distance BCNSPP objects that are not grouped with a transit line, and groupings
 * that are not nested inside a wider grouping containing a RECTRC. Both passes read the same list
 * of C_AGGR aggregates. The first pass walks each BCNSPP whose CATSPM includes
 * MeasuredDistanceMark. The second walks aggregates holding both such a BCNSPP and a transit
 * NAVLNE. Findings go only to S57Tree.Errors.
 */
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer;

public class MeasuredDistMarkNoTransitLine : DocumentAnalizer
{
    public MeasuredDistMarkNoTransitLine(S57Tree s57Tree) : base(s57Tree)
    {
    }

    public override bool Analize()
    {
        var aggs = S57Tree.S57Objects.OfType<C_AGGR>().ToList();



        foreach (var obj in S57Tree.S57Objects.OfType<BCNSPP>().Where(b => b.CATSPM != null && b.CATSPM.Contains(CATSPM.MeasuredDistanceMark)).ToList())
        {
            // anyFound starts true and means "report". It is cleared only when some aggregate
            // holds this object together with a NAVLNE whose CATNAV is TransitLine. An object in
            // no aggregate, or only in aggregates without such a line, is therefore reported.
            var anyFound = true;

            foreach (var aggr in aggs)
            {
                if (aggr.AggegateMembers != null && aggr.AggegateMembers.Contains(obj))
                {
                  

                    if (aggr.AggegateMembers.Exists(s => s == obj))
                    {
                        if (aggr.AggegateMembers.Exists(s => s is NAVLNE {CATNAV: CATNAV.TransitLine}))
                        {
                            anyFound = false;
                            break;
                        }
                    }
                }

            }


            if (anyFound)
            {
                S57Tree.Errors.Add(new S57DocumentError.MeasuredDistMarkNoTransitLine(){S57Object = obj});
            }

        }


        // These are the aggregates that hold both a transit NAVLNE and a measured-distance BCNSPP;
        // each one must itself be a member of another aggregate.
        var notAggregatedObjs = new List<C_AGGR>();

        foreach (var aggr in aggs)
        {
            if (aggr.AggegateMembers != null)
            { 
                if (aggr.AggegateMembers.Exists(s => s is NAVLNE { CATNAV: CATNAV.TransitLine }))
                {

                    if (aggr.AggegateMembers.Exists(s => s is BCNSPP { CATSPM: not null } bCNSPP && bCNSPP.CATSPM.Contains(CATSPM.MeasuredDistanceMark)))
                    {
                        notAggregatedObjs.Add(aggr);
                    }
                }
            }
        }


        foreach (var aggrTransit in notAggregatedObjs)
        {
            var anyFound = true;
            foreach (var aggr in aggs)
            {
                if (aggr.AggegateMembers != null && aggr != aggrTransit)
                {
                    if (aggr.AggegateMembers.Contains(aggrTransit))
                    {
                        // The enclosing aggregate qualifies only if it also holds a RECTRC and a
                        // C_AGGR member other than itself. When no other aggregate qualifies, the
                        // grouping is reported with its own title and message.
                        if (aggr.AggegateMembers.Exists(s => s is RECTRC) && aggr.AggegateMembers.Exists(s => s is C_AGGR cA && aggr != cA))
                        {
                            anyFound = false;
                            break;
                        }
                    }
                }
            }

            if (anyFound)
            {
                S57Tree.Errors.Add(new S57DocumentError.MeasuredDistMarkNoTransitLine
                {
                    S57Object = aggrTransit,
                    SpecialTitle = "MeasuredDistParentAggregation",
                    SpecialXmlMessage = "Measured distance aggregation is not aggregated with another C_AGGR and a RECTRC."
                }) ;
            }
        }


        // The result does not depend on the findings.
        return true;
    }
}
