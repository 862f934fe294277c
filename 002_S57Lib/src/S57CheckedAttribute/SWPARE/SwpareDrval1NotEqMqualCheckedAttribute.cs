/*
 * Reports a SWPARE object when its geometry compares equal, by Geometry.Equals, to that of one or
 * more valid M_QUAL objects whose DRVAL1 differs from its own, returning those M_QUAL objects as
 * related objects. A partial overlap never counts. The result is null when the SWPARE geometry is
 * missing or invalid, or when no such mismatch exists.
 */
using S57Lib.S57ObjectError.SWPARE;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.SWPARE
{
    using S57Lib.S57Objects;
    public class SwpareDrval1NotEqMqualCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override S57Lib.Errors.Error Check(S57Object s57Object)
        {
            // The cast throws InvalidCastException for any object that is not a SWPARE.
            S57Lib.S57Objects.SWPARE swpare = (S57Lib.S57Objects.SWPARE)s57Object;
            if (swpare.FRID.Geometry?.IsValid ?? false)
            {
                var intersectMQUAL = s57Object.FRID.S57Tree.S57Objects.Where(s=>s is M_QUAL).Where(g=>g.FRID.Geometry?.IsValid??false).ToList();
                List<S57Object> warningObstructions = new List<S57Object>();
                foreach (M_QUAL mqual in intersectMQUAL.Cast<M_QUAL>())
                {
                    if (swpare.FRID.Geometry.Equals(mqual.FRID.Geometry))
                    {
                        if (swpare.DRVAL1!=mqual.DRVAL1)
                        {
                            warningObstructions.Add(mqual);
                        }
                    }
                }
                if (warningObstructions.Count > 0)
                {
                    return new SwpareDrval1NotEqMqual()
                    {
                        S57Object = swpare,
                        RelatedObjects = warningObstructions
                    };
                }
            }
            return null;
        }
    }
}
