/*
 * Two checks on M_VDAT metadata objects, following the same pattern as the M_SDAT ones. The first
 * finds overlap or containment between valid M_VDAT geometries. The second finds an M_VDAT whose
 * VERDAT equals the VDAT value of the tree's DSPM record.
 */
using S57Lib.Errors;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.M_VDAT
{
    internal class VerticalDatumOfDataOverlapCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object is S57Objects.M_VDAT && s57Object.FRID.Geometry?.IsValid == true)
            {
                var all = s57Object.FRID.S57Tree.S57Objects.Where(s => s is S57Objects.M_VDAT).ToList();
                List<S57Object> neededObjects = new();
                foreach (var item in all)
                {
                    // Only items with a higher RCID are compared, so each pair is reported once,
                    // by its lower-RCID member.
                    if (s57Object != item && s57Object.FRID.RCID < item.FRID.RCID)
                    {
                        if (item.FRID.Geometry?.IsValid == true)
                        {
                            // Overlaps misses containment, so CoveredBy and Covers are added; an item lying
                            // inside this object is found here as well.
                            if (s57Object.FRID.Geometry.Overlaps(item.FRID.Geometry) || s57Object.FRID.Geometry.CoveredBy(item.FRID.Geometry) || s57Object.FRID.Geometry.Covers(item.FRID.Geometry))
                                neededObjects.Add(item);
                        }
                    }
                }
                // RelatedObjects lists every higher-RCID M_VDAT that was found.
                if (neededObjects.Count > 0)
                    return new S57ObjectError.M_VDAT.VerticalDatumOfDataOverlap { S57Object = s57Object, RelatedObjects = neededObjects };
            }
            return null;
        }
    }

    public class VerticalDatumOfDataVdatCheckedAttribute : S57ObjectCheckedAttribute
	{
		internal override Error Check(S57Object s57Object)
		{
			// The cast throws for other classes, so only M_VDAT objects may reach this check.
			var metaObject = (S57Objects.M_VDAT)s57Object;
			// An unset VERDAT gives no error.
			if(metaObject.VERDAT.HasValue)
			{
				if(metaObject.VERDAT==s57Object.FRID.S57Tree.DSPM.VDAT)
					return new S57ObjectError.M_VDAT.VerticalDatumOfDataVdat
						{S57Object = s57Object };
			}
			return null;
		}
	}
}
