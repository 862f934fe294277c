/*
 * Compares the ORIENT of the single RECTRC and the single NAVLNE in a C_AGGR aggregate. On a
 * mismatch it reports an error that carries both objects and both orientation values.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Buffer;
using S57Lib.Geomery;
using S57Lib.S57Attribute;

namespace S57Lib.S57CheckedAttribute.C_AGGR
{
    /// <summary>
    /// A Checked attribute object for type C_AGGR/NAVLNE
    /// </summary>
    public class RectrcNavlneOrientMismatchCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Objects.S57Object s57Object)
        {
            S57Objects.C_AGGR obj = s57Object as S57Objects.C_AGGR;

            //Not going to do if there isn't exactly 1 NAVLNE and 1 RECTRC in the aggregate
            var rectrcs = obj.AggegateMembers.OfType<S57Objects.RECTRC>();
            // An aggregate with zero or several RECTRC members is skipped, and so is one with zero
            // or several NAVLNE members below. A null ORIENT on either member also skips the
            // check.
            if (rectrcs.Count() != 1) return null;
            S57Objects.RECTRC rectrc = rectrcs.Single();
            if (rectrc.ORIENT == null) return null;

            var navlnes = obj.AggegateMembers.OfType<S57Objects.NAVLNE>();
            if (navlnes.Count() != 1) return null;
            S57Objects.NAVLNE navlne = navlnes.Single();
            if (navlne.ORIENT == null) return null;

            // An error needs both RaznostAbs results to be above 3: one against the NAVLNE ORIENT
            // and one against its Direction.Opposite value. Being within 3 of either one
            // suppresses the error.
            if (Direction.RaznostAbs((double)rectrc.ORIENT, (double)navlne.ORIENT) > 3 &&
                Direction.RaznostAbs((double)rectrc.ORIENT, Direction.Opposite((double)navlne.ORIENT)) > 3)
                return new S57ObjectError.C_AGGR.RectrcNavlneOrientMismatch()
                {
                    S57Object = s57Object,
                    RelatedObjects = new() { rectrc,navlne },
                    RectrcOreint = (double)rectrc.ORIENT,
                    NavlneOreint = (double)navlne.ORIENT
                };

            return null;
        }
    }
}
