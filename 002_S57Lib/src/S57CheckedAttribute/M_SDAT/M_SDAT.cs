/*
 * Two checks on M_SDAT metadata objects. One reports M_SDAT areas that overlap or contain another
 * valid M_SDAT. The other reports an M_SDAT whose VERDAT equals the SDAT value of the tree's DSPM
 * record.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.M_SDAT;

namespace S57Lib.S57CheckedAttribute.M_SDAT
{
    internal class SoundingDatumOverlapCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // Other classes and invalid or missing geometry give no error.
            if (s57Object is S57Objects.M_SDAT && s57Object.FRID.Geometry?.IsValid == true)
            {
                var all = s57Object.FRID.S57Tree.S57Objects.Where(s => s is S57Objects.M_SDAT).ToList();
                List<S57Object> neededObjects = new();
                foreach (var item in all)
                {
                    // Comparing only against higher RCIDs means each overlapping pair is reported
                    // once, by the object with the lower RCID.
                    if (s57Object != item && s57Object.FRID.RCID < item.FRID.RCID)
                    {
                        if (item.FRID.Geometry?.IsValid == true)
                        {
                            // Overlaps alone would miss full containment, so CoveredBy and Covers
                            // are also checked.
                            if (s57Object.FRID.Geometry.Overlaps(item.FRID.Geometry) || s57Object.FRID.Geometry.CoveredBy(item.FRID.Geometry) || s57Object.FRID.Geometry.Covers(item.FRID.Geometry))
                                neededObjects.Add(item);
                        }
                    }
                }
                if (neededObjects.Count > 0)
                    return new SoundingDatumOverlap { S57Object = s57Object, RelatedObjects = neededObjects };
            }
            return null;
        }
    }

	public class SoundingDatumVdatCheckedAttribute : S57ObjectCheckedAttribute
	{
		internal override Error Check(S57Object s57Object)
		{
			// The cast throws for anything but an M_SDAT, so this check must only be registered
			// for that class.
			var metaObject = (S57Objects.M_SDAT)s57Object;
			if(metaObject.VERDAT == s57Object.FRID.S57Tree.DSPM.SDAT)
				return new SoundingDatumVdat { S57Object = s57Object };
			return null;
		}
	}
}
