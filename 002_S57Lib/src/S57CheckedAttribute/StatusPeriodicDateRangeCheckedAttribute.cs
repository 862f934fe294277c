/*
 * Flags objects outside group 1 whose STATUS list includes 5 but that lack a start or an end for
 * the periodic date range. STATUS is read by reflection from a property of that name, so types
 * without it, or with it unset, pass. The range bounds come from the IPer interface.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using System.Reflection;
using static S57Lib.S57Objects.S57Object;

namespace S57Lib.S57CheckedAttribute
{
    public class StatusPeriodicDateRangeCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.IsGroup1() == false)
            {
                if (s57Object is IPer perObject)
                {
                    var statusProperty = s57Object.GetType().GetProperty(Attr.STATUS.ToString());
                    if (statusProperty != null)
                    {
                        // The value is cast to List<int>, so a STATUS property on any type checked
                        // here must have that type or the cast throws.
                        var statusValue = (List<int>)statusProperty.GetValue(s57Object);
                        if (statusValue != null)
                        {
                            if (statusValue.Contains(5)) // STATUS = periodic date
                            {
                                // One missing bound is enough: PERSTA set with PEREND null still
                                // produces the error.
                                if (perObject.PERSTA is null || perObject.PEREND is null)
                                {
                                    return new StatusPeriodicDateRange()
                                    {
                                        S57Object = s57Object,
                                    };
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }
    }
}
