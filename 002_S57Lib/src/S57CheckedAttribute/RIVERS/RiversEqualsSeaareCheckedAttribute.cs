/*
 * Reports a RIVERS feature whose valid geometry equals that of one or more SEAARE features,
 * listing every SEAARE that matches. SEAARE objects with invalid or missing geometry are skipped,
 * and an invalid RIVERS geometry gives no error.
 */
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.RIVERS;

namespace S57Lib.S57CheckedAttribute.RIVERS
{
    using S57Lib.S57Objects;
    public class RiversEqualsSeaareCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // The cast throws for any object that is not a RIVERS, so the check must only be
            // attached to that class.
            var p = (S57Objects.RIVERS)s57Object;

            if(p.FRID.Geometry?.IsValid == true)
            {
                var relObjs = new List<S57Object>();

                var s57Objs = s57Object.FRID.S57Tree.S57Objects.Where(s => s is SEAARE).ToList();

                foreach (var obj in s57Objs)
                {
                    if (obj.FRID.Geometry?.IsValid != true)
                    {
                        continue;
                    }

                    if(p.FRID.Geometry.Equals(obj.FRID.Geometry))
                    {
                        relObjs.Add(obj);
                    }
                }

                if (relObjs.Count > 0)
                {
                    return new RiversEqualsSeaare
                    {
                        S57Object = p,
                        RelatedObjects = relObjs
                    };
                }
            }

            return null;
        }
    }
}
