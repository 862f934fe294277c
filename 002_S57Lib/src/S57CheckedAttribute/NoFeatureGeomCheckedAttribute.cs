/*
 * Reports a feature whose FRID.PRIM is N, except prohibited objects and C_AGGR or C_ASSO ones; the
 * error carries the FRID rather than the object.
 */
using S57Lib.Errors;
using S57Lib.Object.FeatureError;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class NoFeatureGeomCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.IsProhibited() || s57Object is S57Objects.C_AGGR || s57Object is C_ASSO)
                return null;

            if (s57Object.FRID.PRIM != Object.Feature.PRIM.N)
            {
                return null;
            }

            return new NoFeatureGeom() { FRID = s57Object.FRID };
        }
    }
}
