/*
 * Reports objects whose STATUS includes 1 while also carrying PERSTA or PEREND. Each guard returns
 * null early: when there is no STATUS property, when STATUS is unset, when 1 is absent, or when
 * neither periodic attribute is present.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using System.Reflection;

namespace S57Lib.S57CheckedAttribute
{
    public class StatusPermanentPeriodicDateCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var statusProperty = s57Object.GetType().GetProperty(Attr.STATUS.ToString());
            if (statusProperty == null)
            {               
                return null;
            }

            var statusValue = (List<int>)statusProperty.GetValue(s57Object);
            if (statusValue == null)
            {
                return null;
            }


            if (!statusValue.Contains(1)) // Conditional STATUS = Permanent, PERSTA, PEREND                
            {
                return null;
            }

            var attrs = s57Object.Attributes;
            // One periodic attribute is enough, so the error is raised when either PERSTA or
            // PEREND is present.
            if (!attrs.Has(Attr.PERSTA) && !attrs.Has(Attr.PEREND))
            {
                return null;
            }

            return new StatusPermanentPeriodicDate()
            {
                S57Object = s57Object,
            };
        }
    }
}
